/*
 * Holds one supplier order as the warehouse entry side sees it: its codes, dates, supplier and
 * product data, the planned weight, pieces and meters, and the received real quantities. Completed
 * compares the planned and real values to decide whether the order is fulfilled. The received
 * batches live in a collection that the constructor creates and that has no setter. Equality and
 * hashing both rest on Code alone.
 */
using System;
using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;
using Evmelia.ObroBex.Entities.Warehouse.Stocks;

namespace Evmelia.ObroBex.Entities.Warehouse.Entry
{
    public class SupplierOrder : BaseEntity
    {
        #region Variables

        private string _code = null;
        private string _desc = null;
        private DateTime? _insDate = null;
        private DateTime? _beginDate = null;
        private DateTime? _endDate = null;
        private string _so = null;
        private string _soPos = null;
        /// <summary>
        /// Planned quantities are nullable floats, while the real ones below are nullable double
        /// and int. Completed reads both kinds across these type pairs.
        /// </summary>
        private float? _weight = null;
        private ushort? _pieces = null;
        private float? _meters = null;
        private string _workcenter = null;
        private SupplierOrderStates? _status = null;
        private string _productCode = null;
        private string _productVersion = null;
        private string _productGroup = null;
        private string _productDesc = null;
        private string _supplierCode = null;
        private string _supplierDesc = null;
        private string _featureGroup = null;
        private string _carrierName = null;
        private string _carrierVehicle = null;
        private string _carrierNumber = null;

        /// <summary>
        /// The real quantities are protected and their properties are virtual, so a subclass can
        /// supply or compute them differently.
        /// </summary>
        protected double? _realWeight = null;
        protected int? _realPieces = null;
        protected double? _realMeters = null;

        /// <summary>
        /// The constructor creates this collection, and the read-only Batches property exposes it.
        /// Callers fill it in place rather than replacing it.
        /// </summary>
        protected EntityCollection<BatchStock> _batches = null;

        protected AbstractFeatures<FeatureCode> _features;
        /// <summary>
        /// Nothing in this class assigns the product entity, so it stays null unless a subclass
        /// sets the protected field.
        /// </summary>
        protected AbstractProduct _productEntity;

        #endregion

        #region Constructors
        public SupplierOrder()
        {
            _batches = new EntityCollection<BatchStock>();
        }
        #endregion

        #region Properties

        public string Code { get { return _code; } set { _code = value; } }
        public string Desc { get { return _desc; } set { _desc = value; } }
        public DateTime? InsDate { get { return _insDate; } set { _insDate = value; } }
        public DateTime? BeginDate { get { return _beginDate; } set { _beginDate = value; } }
        public DateTime? EndDate { get { return _endDate; } set { _endDate = value; } }
        public string So { get { return _so; } set { _so = value; } }
        public string SoPos { get { return _soPos; } set { _soPos = value; } }
        public float? Weight { get { return _weight; } set { _weight = value; } }
        public ushort? Pieces { get { return _pieces; } set { _pieces = value; } }
        public float? Meters { get { return _meters; } set { _meters = value; } }
        public string Workcenter { get { return _workcenter; } set { _workcenter = value; } }
        public SupplierOrderStates? Status { get { return _status; } set { _status = value; } }
        public string ProductCode { get { return _productCode; } set { _productCode = value; } }
        public string ProductVersion { get { return _productVersion; } set { _productVersion = value; } }
        public string ProductGroup { get { return _productGroup; } set { _productGroup = value; } }
        public string ProductDesc { get { return _productDesc; } set { _productDesc = value; } }
        public string SupplierCode { get { return _supplierCode; } set { _supplierCode = value; } }
        public string SupplierDesc { get { return _supplierDesc; } set { _supplierDesc = value; } }
        public string FeatureGroup { get { return _featureGroup; } set { _featureGroup = value; } }
        public string CarrierName { get { return _carrierName; } set { _carrierName = value; } }
        public string CarrierNumber { get { return _carrierNumber; } set { _carrierNumber = value; } }
        public string CarrierVehicle { get { return _carrierVehicle; } set { _carrierVehicle = value; } }

        public virtual double? RealWeight { get { return _realWeight; } set { _realWeight = value; } }
        public virtual int? RealPieces { get { return _realPieces; } set { _realPieces = value; } }
        public virtual double? RealMeters { get { return _realMeters; } set { _realMeters = value; } }


        /// <summary>
        /// Weight is checked first, and pieces only when the weight test fails. Meters are never
        /// consulted. For example, Weight 100 and RealWeight 80 fails the first test, but Pieces 10
        /// and RealPieces 10 still returns true. If the planned value is null or 0 on both axes,
        /// the result is false.
        /// </summary>
        public bool Completed
        {
            get
            {
                bool rc = false;
                // Requiring a planned value above 0 keeps an unset or zero target from counting as
                // already reached.
                if (_weight.HasValue && _realWeight.HasValue && (_weight > 0 && _realWeight >= _weight))
                {
                    rc = true;
                }
                else
                {
                    if (_pieces.HasValue && _realPieces.HasValue && (_pieces > 0 && _realPieces >= _pieces))
                    {
                        rc = true;
                    }
                }
                return rc;
            }
        }
        public virtual EntityCollection<BatchStock> Batches
        {
            get { return _batches; }
        }

        public virtual AbstractFeatures<FeatureCode> Features
        {
            get { return _features; }
            set { _features = value; }
        }

        public virtual AbstractProduct ProductEntity
        {
            get { return _productEntity; }
        }

        #endregion

        #region ToString implementation

        public override string ToString()
        {
            return _code;
        }

		#endregion

        #region Implementation of ICompare

        /// <summary>
        /// Compare the current instance of SupplierOrder with an other object.
        /// </summary>
        /// <param name="match">Object with which the comparison is made. 
        /// </param>
        /// <returns>Boolean, true if "match" is equal to the current instance,
        /// false otherwise.
        /// </returns>
        ///
        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        /// <summary>
        /// Two orders are equal when their Code strings match, whatever else differs. Any
        /// non-SupplierOrder, including null, gives false. Compare delegates here.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool rc = false;

            if (obj != null && obj is SupplierOrder)
            {
                rc = ((SupplierOrder)obj).Code == this.Code;
            }

            return rc;
        }

        /// <summary>
        /// The hash uses the same single key as Equals, so equal orders hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return Code.GetHashCode();
        }

        #endregion

	}
}
