/*
 * Records one picking of a stock batch against a shipment order row. It holds the batch code, the
 * Sh and Row it belongs to, a status that starts at Waiting, shift and operator references, the
 * picked pieces, meters and weight, and product data. ShipOrderRow reads Status and Weight to
 * decide whether the row is complete and whether it can still be deleted. Compare matches on
 * batch, order and row, but Equals and GetHashCode use the batch alone.
 */
using System;

using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;
using Evmelia.ObroBex.Entities.Warehouse.Stocks;
using Evmelia.ObroBex.Entities.Language;


namespace Evmelia.ObroBex.Entities.Warehouse.Shipment
{
    public class ShipRowPicking : BaseEntity
    {
        #region Variables

        private short _row = 0;
        private string _sh = null;
        private string _batch = null;
        /// <summary>
        /// Starting at Waiting means a new picking neither counts toward ShipOrderRow.IsComplete
        /// nor blocks deleting the row.
        /// </summary>
        private SoPickingStatus _status = SoPickingStatus.Waiting;
        private bool _planned = false;
        private System.DateTime _statusDate;
        private Nullable<DateTime> _shipDate = null;
        private Guid _shiftId;
        private string _shift = null;
        private Guid _operatorId;
        private string _operator = null;
        private ushort _pieces = 0;
        private decimal _meters = 0;
        /// <summary>
        /// This is the value that ShipOrderRow.IsComplete sums once Status is Confirmed.
        /// </summary>
        private decimal _weight = 0;
        private string _productCode;
        private string _productVersion;
        private string _productDescription;

        /// <summary>
        /// The field is protected and the property is virtual, so a subclass can supply the batch
        /// stock differently.
        /// </summary>
        protected BatchStock _batchStock;

        #endregion
        #region Properties
        public string ProductDescription { get { return _productDescription; } set { _productDescription = value; } }
        public string ProductVersion { get { return _productVersion; } set { _productVersion = value; } }
        public string ProductCode { get { return _productCode; } set { _productCode = value; } }
        public decimal Weight { get { return _weight; } set { _weight = value; } }
        public ushort Pieces { get { return _pieces; } set { _pieces = value; } }
        public decimal Meters { get { return _meters; } set { _meters = value; } }

        public string Shift { get { return _shift; } set { _shift = value; } }
        public Guid ShiftId { get { return _shiftId; } set { _shiftId = value; } }
        public string Operator { get { return _operator; } set { _operator = value; } }
        public Guid OperatorId { get { return _operatorId; } set { _operatorId = value; } }

        public Nullable<DateTime> ShipDate { get { return _shipDate; } set { _shipDate = value; } }

        public DateTime StatusDate { get { return _statusDate; } set { _statusDate = value; } }
        public bool Planned { get { return _planned; } set { _planned = value; } }
        public SoPickingStatus Status { get { return _status; } set { _status = value; } }
        public string Batch { get { return _batch; } set { _batch = value; } }
        public string Sh { get { return _sh; } set { _sh = value; } }
        public short Row { get { return _row; } set { _row = value; } }
        public virtual BatchStock BatchStock { get { return _batchStock; } set { _batchStock = value; } } 

        #endregion

        #region Constructors

        public ShipRowPicking() : base()
        {
        }

        #endregion

        #region Implementation of ICompare

        /// <summary>
        /// Compare the current instance of ShipRowPicking with an other object.
        /// </summary>
        /// <param name="match">Object with which the comparison is made. 
        /// </param>
        /// <returns>Boolean, true if "match" is equal to the current instance,
        /// false otherwise.
        /// </returns>
        ///
        public override bool Compare(BaseEntity match)
        {
            // All three of Batch, Sh and Row must match. This is narrower than Equals, which looks
            // only at Batch.
            if (match != null && match is ShipRowPicking)
            {
                if (this.Batch == ((ShipRowPicking)match).Batch && this.Sh == ((ShipRowPicking)match).Sh
                    && this.Row == ((ShipRowPicking)match).Row)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Two pickings of the same batch are equal even if they belong to different rows or
        /// orders. For example, batch "B" on row 1 and batch "B" on row 2 give true here, but false
        /// in Compare.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is ShipRowPicking)
            {
                if (this.Batch == ((ShipRowPicking)obj).Batch)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }
        /// <summary>
        /// Hashes only Batch, which matches the key that Equals uses.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Batch.GetHashCode();
        }

        #endregion
    }
}
