/*
 * Abstract base for a picking record: a quantity, in a unit, of a product identified by code,
 * version, group and description, optionally tied to a batch, location, machine and a feature set
 * keyed by TFeatureCode. The constructors copy another picking, build one from product data with a
 * newly generated PickingId, or derive one from a batch. Compare matches on PickingId alone, so a
 * copy matches its source, while two pickings built from identical product data do not.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Common.ProductionOrder;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.ProductionOrder.PO
{
    /// <summary>
    /// Picking base object
    /// </summary>
    public abstract class BasePicking<TFeatureCode> : BaseEntity
    {
        
        #region Attributes

        /// <summary>
        /// Batch, product and version strings start as empty strings. Constructors that skip them
        /// leave empty values rather than null, while Location and Machine stay null unless set.
        /// </summary>
        protected string _batchCode = String.Empty;
        protected string _productCode = String.Empty;
        protected string _productVersion = String.Empty;
        Guid _pickingId;
        string _productGroup = String.Empty;
        string _productDesc = String.Empty;
        
        decimal _quantity;
        
        /// <summary>
        /// Kilograms is the default unit, and it is kept by every constructor that takes no unit
        /// argument.
        /// </summary>
        UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        string _location;
        string _machine;
        AbstractFeatures<TFeatureCode> _features;
        #endregion 
        
        #region Properties

        public AbstractFeatures<TFeatureCode> Features
        {
            get { return _features; }
            set { _features = value; }
        }

        public Guid PickingId
        {
            get { return _pickingId; }
            set { _pickingId = value; }
        }

        public string BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }

        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }

        /// <summary>
        /// Joins code and version with a colon. Code "P100" with version "2" gives "P100:2", and an
        /// empty version gives "P100:".
        /// </summary>
        public string ProductCodeVersion
        {
            get { return _productCode + ":" + _productVersion; }
        }

        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }

        public string ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        
        public decimal Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        
        public UnitOfMeasure QuantityUM
        {
            get { return _quantityUM; }
            set { _quantityUM = value; }
        }

        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }
        
        public string Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }

        #endregion

        #region Constructors
        
        public BasePicking() : base()
        {
        }
        /// <summary>
        /// Copies every field, including PickingId, so Compare treats the copy as equal to item.
        /// Features are wrapped in a new AbstractFeatures only when the source has some, otherwise
        /// they stay null.
        /// </summary>
        public BasePicking(BasePicking<TFeatureCode> item)
        {      
            _pickingId = item.PickingId;
            _batchCode = item.BatchCode;
            _productCode = item.ProductCode;
            _productVersion = item.ProductVersion;
            _productGroup = item.ProductGroup;
            _productDesc = item.ProductDesc;

            _quantity = item.Quantity;
            _quantityUM = item.QuantityUM;
            _location = item.Location;
            _machine = item.Machine;
            
            if (item.Features != null)
                _features = new AbstractFeatures<TFeatureCode>(item.Features);
        }
        /// <summary>
        /// Generates a fresh PickingId and leaves BatchCode empty, Features null, and Location and
        /// Machine null.
        /// </summary>
        public BasePicking(string productCode, string productDesc, string productGroup, string productVersion, decimal quantity, UnitOfMeasure um) : base()
        {
            _pickingId = System.Guid.NewGuid();
            _productCode = productCode;
            _productDesc = productDesc;
            _productGroup = productGroup;
            _productVersion = productVersion;
            _quantity = quantity;
            _quantityUM = um;
        }

        /// <summary>
        /// Same as the constructor above, except that the passed features are handed to a new
        /// AbstractFeatures instance rather than stored directly.
        /// </summary>
        public BasePicking(string productCode, string productDesc, string productGroup, string productVersion, decimal quantity, UnitOfMeasure um, AbstractFeatures<TFeatureCode> features) : base()
        {
            _pickingId = System.Guid.NewGuid();
            _productCode = productCode;
            _productDesc = productDesc;
            _productGroup = productGroup;
            _productVersion = productVersion;
            _quantity = quantity;
            _quantityUM = um;
            _features = new AbstractFeatures<TFeatureCode>(features);
        }

        /// <summary>
        /// Takes identity fields from the batch and uses its Weight as the quantity, always in
        /// kilograms whatever the batch holds. A fresh PickingId is generated, and features,
        /// location and machine are left unset.
        /// </summary>
        public BasePicking(AbstractBatch bf)
        {
            _pickingId = System.Guid.NewGuid();
            _batchCode = bf.BatchCode;
            _productCode = bf.ProductCode;
            _productVersion = bf.ProductVersion;
            _productGroup = bf.ProductGroup;
            _productDesc = bf.ProductDesc;
            _quantity = bf.Weight;
            _quantityUM = UnitOfMeasure.Kg;
        }

        /// <summary>
        /// The cast throws InvalidCastException when match is another entity type, and a null match
        /// fails on f.PickingId. Only the ids are compared, so quantities and products can differ
        /// between equal pickings.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            BasePicking<TFeatureCode> f = (BasePicking<TFeatureCode>)match;
            return _pickingId == f.PickingId;
        }
        #endregion


    }
}
