/*
 * Models one row of a shipment order, keyed by the order identifier Sh plus the row number Row. It
 * owns the warehouse pickings that fill it. IsComplete adds up the weight of confirmed pickings
 * against Quantity, and CanDelete combines the row status with AlReadyLoadBatch to block deleting
 * a row that is in progress or already picked. Equals, Compare and GetHashCode all use the pair
 * Row and Sh, so rows of different orders with the same number stay distinct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;
using Evmelia.ObroBex.Entities.Warehouse.Stocks;
using Evmelia.ObroBex.Entities.Warehouse.Shipment;

namespace Evmelia.ObroBex.Entities.Warehouse.Shipment
{
    public class ShipOrderRow : BaseEntity
    {
        #region Variables

        private string _sh = null;
        private short _row = 0;
        private RowStatus _status;
        private string _productCode = null;
        private string _customerCode = null;
        private string _customerDesc = null;
        private string _customerProject = null;
        private string _productVersion = null;
        private string _productGroup = null;
        private string _productDesc = null;
        private string _wc = null;
        private decimal _quantity = 0;
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        private System.DateTime _statusDate;
        protected AbstractFeatures<FeatureCode> _features;
        private string _featureGroup = null;
        /// <summary>
        /// Not created by any constructor. While it is null, IsComplete sums nothing and
        /// AlReadyLoadBatch reports false.
        /// </summary>
        protected EntityCollection<ShipRowPicking> _shipPicking;
        private bool _isComplete = false;

        #endregion

        #region Properties
        /// <summary>
        /// This is plain concatenation with no separator. For example, Sh "A1" with Row 23 gives
        /// "A123".
        /// </summary>
        public string ShRow { get { return _sh + _row; } }
        /// <summary>
        /// Only pickings in the Confirmed status add their Weight. The row is complete once that
        /// sum reaches Quantity. For example, Quantity 100 with confirmed pickings of 60 and 50
        /// gives 110, which is true, and a waiting picking of 500 would not count. With no pickings
        /// the sum is 0, so the row is complete only when Quantity is 0 or less.
        /// </summary>
        public bool IsComplete
        {
            get
            {
                _isComplete = false;
                decimal w = 0;
                if (this.ShipPicking != null)
                foreach (ShipRowPicking srp in this.ShipPicking)
                {
                    if (srp.Status == SoPickingStatus.Confirmed)
                        w += srp.Weight;
                }
                if (this.Quantity > w)
                    _isComplete = false;
                else
                    _isComplete = true;
                return _isComplete;
            }
        }

        /// <summary>
        /// Deletion is refused for rows that are InProcess or Waiting, and for rows with any
        /// picking past Waiting, whatever their status.
        /// </summary>
        public bool CanDelete()
        {
            bool rc = true;
            if (Status == RowStatus.InProcess || Status == RowStatus.Waiting
                || AlReadyLoadBatch() == true)
                rc = false;
            return rc;
        }
        /// <summary>
        /// Rileva se prelievi dal magazzino sono già stati compiuti
        /// in relazione alla riga ordine cliente.
        /// </summary>
        /// <returns></returns>
        public bool AlReadyLoadBatch()
        {
            // Returns true at the first picking whose status is not Waiting. A null collection or
            // a list of only waiting pickings gives false.
            bool rc = false;
            if (ShipPicking != null)
            {
                foreach (ShipRowPicking srp in ShipPicking)
                {
                    if (srp.Status != SoPickingStatus.Waiting)
                        return true;
                }
            }
            return rc;
        }

        public string Workcenter { get { return _wc; } set { _wc = value; } }

        public virtual EntityCollection<ShipRowPicking> ShipPicking
        {
            get { return _shipPicking; }
            set { _shipPicking = value; }
        }
        
        public RowStatus Status { get { return _status; } set { _status = value; } }
        public DateTime StatusDate { get { return _statusDate; } set { _statusDate = value; } }
        public string CustomerCode { get { return _customerCode; } set { _customerCode = value; } }
        public string CustomerDesc { get { return _customerDesc; } set { _customerDesc = value; } }
        public string CustomerProject { get { return _customerProject; } set { _customerProject = value; } }
        public short Row { get { return _row; } set { _row = value; } }
        public string Sh { get { return _sh; } set { _sh = value; } }
        public string ProductCode { get { return _productCode; } set { _productCode = value; } }
        public string ProductVersion { get { return _productVersion; } set { _productVersion = value; } }
        public string ProductGroup { get { return _productGroup; } set { _productGroup = value; } }
        public string ProductDesc { get { return _productDesc; } set { _productDesc = value; } }
        public decimal Quantity { get { return _quantity; } set { _quantity = value; } }
        public UnitOfMeasure QuantityUM { get { return _quantityUM; } set { _quantityUM = value; } }
        public virtual AbstractFeatures<FeatureCode> Features { get { return _features; } set { _features = value; } }
        public string FeatureGroup { get { return _featureGroup; } set { _featureGroup = value; } } 
        #endregion

        #region Public methods

        /// <summary>
        /// A picking is added only when it is not already present and the collection exists. The
        /// removal method mirrors this.
        /// </summary>
        public void AddShipPicking(ShipRowPicking shipPicking)
        {
            if (ShipPicking != null && !ShipPicking.Contains(shipPicking))
                ShipPicking.Add(shipPicking);
        }

        public void RemoveShipPicking(ShipRowPicking shipPicking)
        {
            if (ShipPicking != null && ShipPicking.Contains(shipPicking))
                ShipPicking.Remove(shipPicking);
        }
        #endregion

        #region Constructors

        public ShipOrderRow()
            : base()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor, then sets only Sh. Row stays 0 until it is
        /// assigned.
        /// </summary>
        public ShipOrderRow(string sh) : this()
        {
            Sh = sh;
        }
        
        #endregion

        #region Implementation of ICompare

        /// <summary>
        /// Compare the current instance of ShipOrderRow with an other object.
        /// </summary>
        /// <param name="match">Object with which the comparison is made. 
        /// </param>
        /// <returns>Boolean, true if "match" is equal to the current instance,
        /// false otherwise.
        /// </returns>
        ///
        public override bool Compare(BaseEntity match)
        {
            // Compare and Equals use the same key, Row together with Sh.
            if (match != null && match is ShipOrderRow)
            {
                if (this.Row == ((ShipOrderRow)match).Row && this.Sh == ((ShipOrderRow)match).Sh)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        #endregion

        #region ToString implementation

        public override bool Equals(object obj)
        {
            if (obj != null && obj is ShipOrderRow)
            {
                if (this.Row == ((ShipOrderRow)obj).Row && this.Sh == ((ShipOrderRow)obj).Sh)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Row and Sh are folded in by multiply then XOR, starting from a fixed base value. The int
        /// arithmetic wraps on overflow inside the unchecked constant and the default unchecked
        /// context. Row is mixed in before Sh, so the order of the fields matters.
        /// </summary>
        public override int GetHashCode()
        {
            const int HashingBase = unchecked((int)2166136261);
            const int HashingMultiplier = 16777619;


            int hash = HashingBase;
            hash = (hash * HashingMultiplier) ^ Row.GetHashCode();
            hash = (hash * HashingMultiplier) ^ Sh.GetHashCode();
            return hash;
        }
        #endregion
    }
}
