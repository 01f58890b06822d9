#region

using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;

#endregion

namespace Evmelia.ObroBex.Entities.ProductionOrder.PPL
{
    /// <summary>
    /// public class PPLMaster.
    /// </summary>
    /// <typeparam name="TFeatureCode"></typeparam>
    public class PPLMaster<TFeatureCode> : BaseEntity
    {
        /// <summary>
        /// Program is the only field that Equals and GetHashCode use.
        /// </summary>
        private string _program;

        /// <summary>
        /// Gets or sets the program.
        /// </summary>
        /// <value>
        /// The program.
        /// </value>
        public string Program
        {
            get
            {
                return _program;
            }

            set
            {
                _program = value;
            }
        }

        private string _workcenter;

        /// <summary>
        /// Gets or sets the workcenter.
        /// </summary>
        /// <value>
        /// The workcenter.
        /// </value>
        public string Workcenter
        {
            get
            {
                return _workcenter;
            }

            set
            {
                _workcenter = value;
            }
        }

        private PPLType _type;

        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public PPLType Type
        {
            get
            {
                return _type;
            }

            set
            {
                _type = value;
            }
        }

        private PPLType1 _type1;

        /// <summary>
        /// Gets or sets the Type1.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public PPLType1 Type1
        {
            get
            {
                return _type1;
            }

            set
            {
                _type1 = value;
            }
        }

        private string _campaign;

        /// <summary>
        /// Gets or sets the campaign.
        /// </summary>
        /// <value>
        /// The campaign.
        /// </value>
        public string Campaign
        {
            get
            {
                return _campaign;
            }

            set
            {
                _campaign = value;
            }
        }

        private DateTime? _campaignStart;

        /// <summary>
        /// Gets or sets the campaign start.
        /// </summary>
        /// <value>
        /// The campaign start.
        /// </value>
        public DateTime? CampaignStart
        {
            get
            {
                return _campaignStart;
            }

            set
            {
                _campaignStart = value;
            }
        }

        private DateTime? _campaignEnd;

        /// <summary>
        /// Gets or sets the campaign end.
        /// </summary>
        /// <value>
        /// The campaign end.
        /// </value>
        public DateTime? CampaignEnd
        {
            get
            {
                return _campaignEnd;
            }

            set
            {
                _campaignEnd = value;
            }
        }

        private short _campaignSequence;

        /// <summary>
        /// Gets or sets the campaign sequence.
        /// </summary>
        /// <value>
        /// The campaign sequence.
        /// </value>
        public short CampaignSequence
        {
            get
            {
                return _campaignSequence;
            }

            set
            {
                _campaignSequence = value;
            }
        }

        private DateTime? _creation;

        /// <summary>
        /// Gets or sets the creation.
        /// </summary>
        /// <value>
        /// The creation.
        /// </value>
        public DateTime? Creation
        {
            get
            {
                return _creation;
            }

            set
            {
                _creation = value;
            }
        }

        private string _father;

        /// <summary>
        /// Gets or sets the father.
        /// </summary>
        /// <value>
        /// The father.
        /// </value>
        public string Father
        {
            get
            {
                return _father;
            }

            set
            {
                _father = value;
            }
        }

        private decimal _quantity;

        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>
        /// The quantity.
        /// </value>
        public decimal Quantity
        {
            get
            {
                return _quantity;
            }

            set
            {
                _quantity = value;
            }
        }

        private UnitOfMeasure _quantityUM;

        /// <summary>
        /// Gets or sets the quantity um.
        /// </summary>
        /// <value>
        /// The quantity um.
        /// </value>
        public UnitOfMeasure QuantityUM
        {
            get
            {
                return _quantityUM;
            }

            set
            {
                _quantityUM = value;
            }
        }

        private decimal _scheduledQuantity;

        /// <summary>
        /// Gets or sets the scheduled quantity.
        /// </summary>
        /// <value>
        /// The scheduled quantity.
        /// </value>
        public decimal ScheduledQuantity
        {
            get
            {
                return _scheduledQuantity;
            }

            set
            {
                _scheduledQuantity = value;
            }
        }

        private DateTime? _scheduledStart;

        /// <summary>
        /// Gets or sets the scheduled start.
        /// </summary>
        /// <value>
        /// The scheduled start.
        /// </value>
        public DateTime? ScheduledStart
        {
            get
            {
                return _scheduledStart;
            }

            set
            {
                _scheduledStart = value;
            }
        }

        private DateTime? _scheduledEnd;

        /// <summary>
        /// Gets or sets the scheduled end.
        /// </summary>
        /// <value>
        /// The scheduled end.
        /// </value>
        public DateTime? ScheduledEnd
        {
            get
            {
                return _scheduledEnd;
            }

            set
            {
                _scheduledEnd = value;
            }
        }

        private PPLStatus _status;

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>
        /// The status.
        /// </value>
        public PPLStatus Status
        {
            get
            {
                return _status;
            }

            set
            {
                _status = value;
            }
        }

        private DateTime? _statusDate;

        /// <summary>
        /// Gets or sets the status date.
        /// </summary>
        /// <value>
        /// The status date.
        /// </value>
        public DateTime? StatusDate
        {
            get
            {
                return _statusDate;
            }

            set
            {
                _statusDate = value;
            }
        }

        private short _sequence;

        /// <summary>
        /// Gets or sets the sequence.
        /// </summary>
        /// <value>
        /// The sequence.
        /// </value>
        public short Sequence
        {
            get
            {
                return _sequence;
            }

            set
            {
                _sequence = value;
            }
        }

        /// <summary>
        /// The PPL rows
        /// </summary>
        protected EntityCollection<AbstractPPLRow<TFeatureCode>> _PPLRows;

        /// <summary>
        /// Gets the PPL rows.
        /// </summary>
        /// <value>
        /// The PPLRows.
        /// </value>
        public virtual EntityCollection<AbstractPPLRow<TFeatureCode>> PPLRows
        {
            // The default, row-based and operation-based constructors leave this null. NextPPLRow
            // and NextPPLSequence treat null as no rows.
            get
            {
                return _PPLRows;
            }
        }

        /// <summary>
        /// Gets the PPL rows.
        /// </summary>
        /// <value>
        /// The not closed PPL rows.
        /// </value>
        public virtual EntityCollection<AbstractPPLRow<TFeatureCode>> PPLRowsNotClosed
        {
            get
            {
                // Two collections are built from PPLRows. The first, filtered to OperationStatus
                // Closed, lists the closed rows, which are then removed from the second. The
                // filter names the OperationStatus property in a string, which a rename of that
                // property does not update.
                var rowsClosed = new EntityCollection<AbstractPPLRow<TFeatureCode>>(PPLRows);
                rowsClosed.Filter = "OperationStatus=Closed";
                var rowsNotClosed = new EntityCollection<AbstractPPLRow<TFeatureCode>>(PPLRows);
                foreach (AbstractPPLRow<TFeatureCode> r in rowsClosed)
                {
                    rowsNotClosed.Remove(r);
                }

                return rowsNotClosed;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PPLMaster{TFeatureCode}" /> class.
        /// </summary>
        public PPLMaster()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PPLMaster{TFeatureCode}" /> class.
        /// </summary>
        /// <param name="pplM">The PPL m.</param>
        public PPLMaster(PPLMaster<TFeatureCode> pplM)
        {
            _program = pplM.Program;
            _workcenter = pplM.Workcenter;
            _type = pplM.Type;
            _type1 = pplM.Type1;
            _campaign = pplM.Campaign;
            _campaignStart = pplM.CampaignStart;
            _campaignEnd = pplM.CampaignEnd;
            _campaignSequence = pplM.CampaignSequence;
            _creation = pplM.Creation;
            _father = pplM.Father;
            _quantity = pplM.Quantity;
            _quantityUM = pplM.QuantityUM;
            _scheduledQuantity = pplM.ScheduledQuantity;
            _scheduledStart = pplM.ScheduledStart;
            _scheduledEnd = pplM.ScheduledEnd;
            _status = pplM.Status;
            _statusDate = pplM.StatusDate;
            _sequence = pplM.Sequence;
            // The copied master gets a new collection built from the source's rows.
            _PPLRows = new EntityCollection<AbstractPPLRow<TFeatureCode>>(pplM.PPLRows);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="PPLMaster{TFeatureCode}"/> class.
        /// </summary>
        /// <param name="row">The row.</param>
        /// <param name="wrkName">Name of the wrk.</param>
        /// <param name="tp">The tp.</param>
        public PPLMaster(AbstractPPLRow<TFeatureCode> row, string wrkName, PPLType1 tp)
        {
            // Quantity-type master for a single row. Program, quantity and unit come from the row,
            // and the scheduled quantity equals the row quantity. Every campaign and schedule date
            // is the current server time, Sequence stays 0, and PPLRows stays null.
            _program = row.Program;
            _workcenter = wrkName;
            _type = PPLType.Quantity;
            _campaign = string.Empty;
            _campaignStart = ServerDateTime.Now;
            _campaignEnd = ServerDateTime.Now;
            _campaignSequence = 0;
            _creation = ServerDateTime.Now;
            _father = string.Empty;
            _quantity = row.Quantity;
            _quantityUM = row.QuantityUM;
            _scheduledQuantity = row.Quantity;
            _scheduledStart = ServerDateTime.Now;
            _scheduledEnd = ServerDateTime.Now;
            _status = PPLStatus.New;
            _statusDate = ServerDateTime.Now;
            _type1 = tp;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PPLMaster{TFeatureCode}" /> class.
        /// </summary>
        /// <param name="op">The op.</param>
        public PPLMaster(OperationSaleOrder op)
        {
            // Batch-type master for one operation. Program stays empty until assigned, and the
            // scheduled quantity equals the converted operation quantity. Type1 and Sequence keep
            // their defaults, and PPLRows stays null.
            _program = string.Empty;
            _workcenter = op.Workcenter;
            _type = PPLType.Batch;
            _campaign = string.Empty;
            _campaignStart = ServerDateTime.Now;
            _campaignEnd = ServerDateTime.Now;
            _campaignSequence = 0;
            _creation = ServerDateTime.Now;
            _father = string.Empty;
            _quantity = Convert.ToDecimal(op.Quantity);
            _quantityUM = op.QuantityUM;
            _scheduledQuantity = this._quantity;
            _scheduledStart = ServerDateTime.Now;
            _scheduledEnd = ServerDateTime.Now;
            _status = PPLStatus.New;
            _statusDate = ServerDateTime.Now;
        }

        /// <summary>
        /// Determines whether [has row compatible] [the specified op].
        /// </summary>
        /// <param name="op">The op.</param>
        /// <returns>
        ///   <c>true</c> if [has row compatible] [the specified op]; otherwise, <c>false</c>.
        /// </returns>
        public bool HasRowCompatible(OperationSaleOrder op)
        {
            // True when some existing row matches op. Both must carry at least one sale order, and
            // they must agree on trimmed Class text, Width and Thickness. If op has sale orders
            // but the master has no rows, the loop never runs and the result stays true.
            bool res = true;

            if (op.SaleOrders.Count > 0)
            {
                foreach (AbstractPPLRow<TFeatureCode> r in this.PPLRows)
                {
                    // res is reset for each row so only the current row decides. The loop stops at
                    // the first row that matches.
                    res = true;
                    // Each row's OperationEntity must not be null. A row without sale orders never
                    // matches.
                    if (r.OperationEntity.SaleOrders.Count > 0)
                    {
                        // Class
                        res &= r.OperationEntity.Features.GetItemToString(FeatureCode.Class).Trim()
                            == op.Features.GetItemToString(FeatureCode.Class).Trim();

                        // Dimensions
                        res &= r.OperationEntity.Features.GetItemToSingle(FeatureCode.Width)
                            == op.Features.GetItemToSingle(FeatureCode.Width);

                        // Width and Thickness are compared by exact equality of the values
                        // GetItemToSingle returns.
                        res &= r.OperationEntity.Features.GetItemToSingle(FeatureCode.Thickness)
                            == op.Features.GetItemToSingle(FeatureCode.Thickness);
                    }
                    else
                    {
                        res = false;
                    }

                    if (res)
                    {
                        break;
                    }
                }
            }
            else
            {
                // An operation without sale orders is never compatible.
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Nexts the PPL master.
        /// </summary>
        /// <returns></returns>
        public string NextPPLRow()
        {
            // "010" is the result when there are no rows or the last row's text is not an integer.
            string result = "010";
            if (PPLRows != null && PPLRows.Count > 0)
            {
                int last = 0;
                // Only the last row in the collection is read, not the highest number. Its value
                // is cut down to a multiple of ten, then ten is added. For example, "010" gives
                // "020" and "025" gives "030". The format pads to at least three digits, so 1000
                // and above print as four.
                if (Int32.TryParse(PPLRows[PPLRows.Count - 1].Row, out last))
                {
                    result = string.Format("{0:000}", (last / 10 + 1) * 10);
                }
            }

            return result;
        }

        /// <summary>
        /// Nexts the PPL sequence.
        /// </summary>
        /// <returns></returns>
        public short NextPPLSequence()
        {
            short result = 1;
            if (PPLRows != null && PPLRows.Count > 0)
            {
                // Only the last row's sequence is read. Convert.ToInt16 throws OverflowException
                // when that sequence is 32767.
                result = Convert.ToInt16(PPLRows[PPLRows.Count - 1].Sequence + 1);
            }

            return result;
        }

        /// <summary>
        /// Returns a value that indicates whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">An object to compare with this instance.</param>
        /// <returns>
        /// true if obj equals the type and value of this instance; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is PPLMaster<TFeatureCode>)
            {
                // Masters are equal when their Program text matches. Two masters with null Program
                // are equal.
                return this.Program == ((PPLMaster<TFeatureCode>)obj).Program;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // A null Program hashes to 0, so masters that Equals treats as equal always share a
            // hash.
            return this.Program == null ? 0 : this.Program.GetHashCode();
        }
    }
}
