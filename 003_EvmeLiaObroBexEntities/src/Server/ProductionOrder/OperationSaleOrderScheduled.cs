/*
 * Adds scheduling data to a sale-order operation: an id, from and to dates, fixed and setup flags,
 * and run and setup durations. IsInProcess and PoInfo combine those flags with inherited fields.
 * PoInfo builds a multi-line text with labels taken from the translator delegate Translate. For a
 * setup entry with a positive setup duration it shrinks to the order number followed by "SETUP".
 */
using System;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using static Evmelia.ObroBex.Entities.Language.QuickTranslator;

namespace Evmelia.ObroBex.Entities.ProductionOrder.PO
{
    public class OperationSaleOrderScheduled : OperationSaleOrder
    {
        private long _id;
        private DateTime _scheduledFromdate;
        private DateTime _scheduledToDate;
        private bool _isFixed;
        private bool _isSetup;
        private string _poInfo;
        private float _duration;
        private int _setupDuration;

        public OperationSaleOrderScheduled() : base() { }

        /// <summary>
        /// base(op) binds to OperationSaleOrder's copy constructor, so the sale-order collection is
        /// copied as well.
        /// </summary>
        public OperationSaleOrderScheduled(OperationSaleOrder op) : base(op) { }

        /// <summary>
        /// Chains to the parameterless base constructor and then sets Po and Opr, which has the
        /// same effect as OperationSaleOrder(po, opr).
        /// </summary>
        public OperationSaleOrderScheduled(string po, string opr)
            : base()
        {
            base.Po = po;
            base.Opr = opr;
        }

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public DateTime ScheduledFromDate
        {
            get { return _scheduledFromdate; }
            set { _scheduledFromdate = value; }
        }

        public DateTime ScheduledToDate
        {
            get { return _scheduledToDate; }
            set { _scheduledToDate = value; }
        }

        public bool IsFixed
        {
            get { return _isFixed; }
            set { _isFixed = value; }
        }

        public bool IsSetup
        {
            get { return _isSetup; }
            set { _isSetup = value; }
        }

        /// <summary>
        /// True only for a non-setup entry whose status is InProcess. Setup entries never count as
        /// in process.
        /// </summary>
        public bool IsInProcess
        {
            get
            {
                if (!IsSetup)
                {
                    if (Status == OprStatus.InProcess)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// The getter rebuilds _poInfo on every read, so a value given to the setter never reaches
        /// a reader.
        /// </summary>
        public string PoInfo
        {
            get
            {
                _poInfo = string.Empty;

                // Three layouts are possible. A setup entry with SetupDuration > 0 gets only "Po
                // SETUP". A setup entry with no positive setup duration gets order, product and
                // delivery date. A non-setup entry additionally gets quantity and speed.
                if (!IsSetup || !(SetupDuration > 0))
                    _poInfo += Po + System.Environment.NewLine + System.Environment.NewLine;
                else
                    _poInfo += Po + "  SETUP" + System.Environment.NewLine + System.Environment.NewLine;

                if (!string.IsNullOrEmpty(ProductDesc) && (!IsSetup || !(SetupDuration > 0)))
                    _poInfo += Translate.Invoke("PRODUCT") + " : " + ProductDesc + System.Environment.NewLine + System.Environment.NewLine;

                // The delivery date is printed with ToShortDateString, so its format follows the
                // current culture.
                if ((Delivery != null && Delivery.HasValue) && (!IsSetup || !(SetupDuration > 0)))
                    _poInfo += Translate.Invoke("SCHEDULED_DATE") + " : " + Delivery.Value.ToShortDateString() + System.Environment.NewLine + System.Environment.NewLine;

                if (!IsSetup)
                {
                    _poInfo += Translate.Invoke("QUANTITY") + " : " + Quantity.ToString() + " " + QuantityUM.ToString() + System.Environment.NewLine + System.Environment.NewLine;

                    _poInfo += Translate.Invoke("SPEED") + " : " + GetSpeed();
                }

                return _poInfo;
            }
            set
            {
                _poInfo = value;
            }
        }

        /// <summary>
        /// Reads the TheoreticalSpeed feature and substitutes 50 for any value below 1. For
        /// example, 0.5 gives "50" and 120 gives "120".
        /// </summary>
        private string GetSpeed()
        {

            var coeff = Features.GetItemToSingle(FeatureCode.TheoreticalSpeed);
            if (coeff < 1)
                coeff = 50;
            return coeff.ToString();
        }

        /// <summary>
        /// Duration is a float and SetupDuration an int. PoInfo only checks whether SetupDuration
        /// is positive.
        /// </summary>
        public float Duration
        {
            get { return _duration; }
            set { _duration = value; }
        }

        public int SetupDuration
        {
            get { return _setupDuration; }
            set { _setupDuration = value; }
        }
    }
}
