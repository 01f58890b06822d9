/*
 * Describes the stock of a single batch at a warehouse location, adding product, document, size
 * and status data to the quantity and per-bucket detail kept by BaseStock. The copy constructor
 * runs BaseStock's copy first, then copies the scalar fields. It also clones the referenced
 * Warehouse, Location and Batch through their CreateClone, so the copy does not share those
 * objects with the source. CreateClone builds on that constructor. Features and FeaturesGroup are
 * not stored here but read through the Batch, and both give null when no Batch is set.
 */
using System;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Warehouse.Stocks
{
    /// <summary>
    /// Rappresenta lo stock di un lotto
    /// </summary>
    public class BatchStock : BaseStock 
    {
        String _productGroup;
        String _productCode;
        String _productVersion;
        String _productDescription;
        String _description;
        String _workcenter;
        Decimal _weight;
        Int16 _pieces;
        Decimal _meters;
        /// <summary>
        /// Nullable, so an unset status stays distinct from every BatchStates member.
        /// </summary>
        BatchStates? _status;
        String _consConf;
        /// <summary>
        /// Date, DocType and DocDate are nullable for the same reason: a missing value is kept
        /// apart from a default one.
        /// </summary>
        DateTime? _date;
        DocumentTypes? _docType;
        String _docNum;
        DateTime? _docDate;
        String _specNo;
        String _batchCode;
        String _batchLabel1;
        String _warehouseCode;
        String _locationCode;
        /// <summary>
        /// These three references are protected so derived classes can reach them; the copy
        /// constructor reads them straight from the source's fields.
        /// </summary>
        protected Warehouse _warehouse;
        protected Location _location;
        protected Batch _batch;
        protected Bundle _bundle;
        /// <summary>
        /// Starts false; the copy constructor carries the source's value over.
        /// </summary>
        bool _inventory = false;

        /// <summary>
        /// Relies on BaseStock to create the single initial StockDetail and add it to Details.
        /// </summary>
        public BatchStock()
            : base()
        {
        }

        /// <summary>
        /// Clone constructor
        /// </summary>
        public BatchStock(BatchStock other)
            : base(other)
        {
            // By this point base(other) has already copied StockVal, StockUM, Detail, Details and
            // Image.
            this._productGroup = other.ProductGroup;
            this._productCode = other.ProductCode;
            this._productVersion = other.ProductVersion;
            this._productDescription = other.ProductDescription;
            this._description = other.Description;
            this._workcenter = other.Workcenter;
            this._weight = other.Weight;
            this._pieces = other.Pieces;
            this._meters = other.Meters;
            this._status = other.Status;
            this._consConf = other.ConsConf;
            this._date = other.Date;
            this._docType = other.DocType;
            this._docNum = other.DocNum;
            // Reads the source's field directly rather than the DocDate property; both give the
            // same value, since the property is a plain getter.
            this._docDate = other._docDate;
            this._specNo = other.SpecNo;
            this._batchCode = other.BatchCode;
            this._batchLabel1 = other.BatchLabel1;
            this._warehouseCode = other.WarehouseCode;
            this._locationCode = other.LocationCode;
            this._inventory = other.Inventory;
            // Each reference is cloned only when present, so a null in the source stays null in
            // the copy instead of leading to a call on null.
            if (other._warehouse != null)
            {
                this._warehouse = (Warehouse)other._warehouse.CreateClone();
            }

            if (other._location != null)
            {
                this._location = (Location)other._location.CreateClone();
            }

            if (other._batch != null)
            {
                this._batch = (Batch)other._batch.CreateClone();
            }
        }

        /// <summary>
        /// Overrides the base version so that a clone keeps the BatchStock fields; the base version
        /// would return a plain BaseStock.
        /// </summary>
        public override BaseEntity CreateClone()
        {
            return new BatchStock(this);
        }

        /// <summary>
        /// The feature group of the batch stocked
        /// </summary>
        public String FeaturesGroup
        {
            get
            {
                // Delegates to the batch; with no Batch assigned the group is null, not an empty
                // string.
                if (this.Batch != null)
                    return this.Batch.FeatureGroup;
                else return null;
            }
        }

        /// <summary>
        /// Replaces the inherited feature set with the batch's, so a stock without a Batch reports
        /// null features.
        /// </summary>
        public override AbstractFeatures<FeatureCode> Features
        {
            get
            {
                if (this.Batch != null)
                    return this.Batch.Features;
                else return null;
            }
        }

        public bool Inventory
        {
            get { return _inventory; }
            set { _inventory = value; }
        }
        public virtual Batch Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        public virtual Warehouse Warehouse
        {
            get { return _warehouse; }
            set { _warehouse = value; }
        }

        public virtual Location Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public virtual Bundle Bundle
        {
            get { return _bundle; }
            set { _bundle = value; }
        }

        public String ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public String ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }
        public String ProductDescription
        {
            get { return _productDescription; }
            set { _productDescription = value; }
        }
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public String Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        public Decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        /// <summary>
        /// Int16 limits the piece count to 32767.
        /// </summary>
        public Int16 Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }
        public Decimal Meters
        {
            get { return _meters; }
            set { _meters = value; }
        }
        public BatchStates? Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public String ConsConf
        {
            get { return _consConf; }
            set { _consConf = value; }
        }
        public DateTime? Date
        {
            get { return _date; }
            set { _date = value; }
        }
        public DocumentTypes? DocType
        {
            get { return _docType; }
            set { _docType = value; }
        }
        public String DocTypeStr
        {
            get
            {
                // Gives an empty string rather than null when no document type is set. Otherwise
                // it returns the enum value's ToString text, which is the member name for a
                // defined value.
                String result = String.Empty;
                if (_docType.HasValue)
                {
                    result = _docType.ToString();
                }

                return result;
            }
        }
        public String DocNum
        {
            get { return _docNum; }
            set { _docNum = value; }
        }
        public DateTime? DocDate
        {
            get { return _docDate; }
            set { _docDate = value; }
        }
        public String SpecNo
        {
            get { return _specNo; }
            set { _specNo = value; }
        }
        public String BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }
        public String WarehouseCode
        {
            get { return _warehouseCode; }
            set { _warehouseCode = value; }
        }
        public String LocationCode
        {
            get { return _locationCode; }
            set { _locationCode = value; }
        }
        public String BatchLabel1
        {
            get { return _batchLabel1; }
            set { _batchLabel1 = value; }
        }
    }
}
