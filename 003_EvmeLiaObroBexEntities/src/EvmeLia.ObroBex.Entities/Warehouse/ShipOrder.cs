/*
 * Groups the rows of one shipment under the identifier Sh, with its dates, transport and total and
 * net quantities in kilograms by default. Most of the computed properties walk ShipRows: they
 * count rows that are waiting or suspended, take the first row that has a customer code, and read
 * or broadcast the status. The row collection is not created here, so it must be assigned before
 * AddShipRow or RemoveShipRow have any effect. Compare matches orders by Sh alone.
 */
using System;

using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;
using Evmelia.ObroBex.Entities.Common.ProductionOrder;

namespace Evmelia.ObroBex.Entities.Warehouse.Shipment
{
    public class ShipOrder : BaseEntity
    {
        #region Variables

        private string _sh = null;
        private System.DateTime _insDate;
        private string _transport = null;
        private System.DateTime _deliveryDate;
        /// <summary>
        /// Both quantities start at 0 with the unit set to kilograms. Callers that use another unit
        /// must set the UM fields too.
        /// </summary>
        private decimal _totalQuantity = 0;
        private UnitOfMeasure _totalQuantityUM = UnitOfMeasure.Kg;
        private decimal _netQuantity = 0;
        private UnitOfMeasure _netQuantityUM = UnitOfMeasure.Kg;

        /// <summary>
        /// This stays null after construction. The add and remove methods silently do nothing until
        /// a collection is assigned.
        /// </summary>
        protected EntityCollection<ShipOrderRow> _shipRows = null;
        private byte _numberRowsNotInProcess = 0;
        #endregion

        #region Properties

        public string Sh { get { return _sh; } set { _sh = value; } }
        public System.DateTime InsDate { get { return _insDate; } set { _insDate = value; } }
        public string Transport { get { return _transport; } set { _transport = value; } }
        public System.DateTime DeliveryDate { get { return _deliveryDate; } set { _deliveryDate = value; } }
        public decimal TotalQuantity { get { return _totalQuantity; } set { _totalQuantity = value; } }
        public UnitOfMeasure TotalQuantityUM { get { return _totalQuantityUM; } set { _totalQuantityUM = value; } }
        public decimal NetQuantity { get { return _netQuantity; } set { _netQuantity = value; } }
        public UnitOfMeasure NetQuantityUM { get { return _netQuantityUM; } set { _netQuantityUM = value; } }

        public virtual EntityCollection<ShipOrderRow> ShipRows { get { return _shipRows; } set { _shipRows = value; } }

        /// <summary>
        /// The field is reset and recounted on every read, so the value always reflects the current
        /// rows. For example, rows with the statuses Waiting, Suspended and InProcess give 2.
        /// </summary>
        public byte NumberRowsNotInProcess
        {
            get
            {
                _numberRowsNotInProcess = 0;
                if (this.ShipRows == null)
                    return _numberRowsNotInProcess;
                foreach (ShipOrderRow  sor in this.ShipRows)
                {
                    if (sor.Status == RowStatus.Waiting || sor.Status == RowStatus.Suspended)
                        _numberRowsNotInProcess++;
                }
                return _numberRowsNotInProcess;
            }
        }
        
        /// <summary>
        /// Returns the code of the first row with a non-empty CustomerCode, and String.Empty when
        /// there are no rows or none has one.
        /// </summary>
        public string CustomerCode
        {
            get
            {
                if (ShipRows != null && ShipRows.Count > 0)
                {
                    foreach (ShipOrderRow sr in ShipRows)
                    {
                        if (!String.IsNullOrEmpty(sr.CustomerCode))
                        {
                            return sr.CustomerCode;
                        }
                    }
                    return String.Empty;
                }
                else
                    return String.Empty;
            }
        }

        /// <summary>
        /// The row is chosen by a non-empty CustomerCode, not by its description. The result can
        /// therefore be a null or empty description from that row, never one from a later row.
        /// </summary>
        public string CustomerDesc
        {
            get
            {
                if (ShipRows != null && ShipRows.Count > 0)
                {
                    foreach (ShipOrderRow sr in ShipRows)
                    {
                        if (!String.IsNullOrEmpty(sr.CustomerCode))
                        {
                            return sr.CustomerDesc;
                        }
                    }
                    return String.Empty;
                }
                else
                    return String.Empty;
            }
        }

        /// <summary>
        /// Reading returns only the first row's status, or Ready when there are no rows. Writing
        /// sets every row, which keeps later reads consistent with the value written.
        /// </summary>
        public ApplicationEnums.RowStatus Status
        {
            get
            {
                if (ShipRows != null && ShipRows.Count > 0)
                    return ShipRows[0].Status;
                else
                    return RowStatus.Ready;
            }
            set
            {
                if (ShipRows != null)
                {
                    foreach (ShipOrderRow sr in ShipRows)
                    {
                        sr.Status = value;
                    }
                }
            }

        }
        #endregion

        #region Public methods

        /// <summary>
        /// A row that the collection already contains is not added a second time. The removal
        /// method below likewise acts only on a row that is present.
        /// </summary>
        public void AddShipRow(ShipOrderRow shipRow)
        {
            if (ShipRows != null && !ShipRows.Contains(shipRow))
                ShipRows.Add(shipRow);
        }

        public void RemoveShipRow(ShipOrderRow shipRow)
        {
            if (ShipRows != null && ShipRows.Contains(shipRow))
                ShipRows.Remove(shipRow);
        }
        #endregion
        #region Implementation of ICompare

        /// <summary>
        /// Compare the current instance of ShipOrder with an other object.
        /// </summary>
        /// <param name="match">Object with which the comparison is made. 
        /// </param>
        /// <returns>Boolean, true if "match" is equal to the current instance,
        /// false otherwise.
        /// </returns>
        ///
        public override bool Compare(BaseEntity match)
        {
            // Only Sh is compared. This class does not override Equals, so Compare and Equals can
            // disagree.
            if (match != null && match is ShipOrder)
            {
                if (this.Sh == ((ShipOrder)match).Sh)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        #endregion
        #region Constructors

        public ShipOrder() : base()
        {
        }

        #endregion
    }
}
