/*
 * Holds one raw-material row of a cut's picking list: product identity, quantity and unit, an
 * optional batch code and location, and a feature set. AssemblingCut finds rows by PickingId when
 * removing them, and it tests BatchCode and ProductCode for its picking-mode rules. The
 * constructors that take arguments generate a new PickingId, while the copy constructor and
 * CreateClone keep the source's id, so a copy and its source count as the same row.
 */
using System;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.Slitter
{
    public class AssemblingCutPicking : BaseEntity
    {
        /// <summary>
        /// Left unset by the default constructor; callers that use it must assign an id, as
        /// AssemblingCut.AddPickingRow(Product, decimal) does.
        /// </summary>
        private Guid _pickingId;        
        private string _assemblingCutName = string.Empty;
        /// <summary>
        /// Empty by default, which the picking checks in AssemblingCut treat as having no batch.
        /// </summary>
        private string _batchCode = string.Empty;
        private string _productGroup;
        private string _productCode;        
        private string _productVersion;
        private string _productDesc;
        private decimal _quantity;
        private UnitOfMeasure _quantityUM = UnitOfMeasure.Kg;
        private string _location;

        /// <summary>
        /// Null unless set; among the constructors only the seven-argument one fills it, and both
        /// copy paths leave it null.
        /// </summary>
        private AbstractFeatures<FeatureCode> _features = null;

        #region | Property Get Accessor |
        
        public AbstractFeatures<FeatureCode> Features
        {
            get { return _features; }
            set { _features = value; }
        }
        public string AssemblingCutName
        {
            get { return _assemblingCutName; }
            set { _assemblingCutName = value; }
        }
        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }
        public Guid PickingId
        {
            get { return _pickingId; }
            set { _pickingId = value; }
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
        public string BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }
        public string ProductGroup
        {
            get { return _productGroup; }
            set { _productGroup = value; }
        }
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public string ProductDesc
        {
            get { return _productDesc; }
            set { _productDesc = value; }
        }

        #endregion        
        
        #region | Constructors |

        public AssemblingCutPicking() { }
        /// <summary>
        /// Generates a new PickingId and leaves BatchCode empty and Location and Features null.
        /// </summary>
        public AssemblingCutPicking(string productCode, string productDesc, 
            string productGroup, string productVersion, decimal quantity, UnitOfMeasure um)
        {
            _pickingId = Guid.NewGuid();
            _productCode = productCode;
            _productDesc = productDesc;
            _productGroup = productGroup;
            _productVersion = productVersion;
            _quantity = quantity;
            _quantityUM = um;
        }
        public AssemblingCutPicking(string productCode, string productDesc,
            string productGroup, string productVersion, decimal quantity, UnitOfMeasure um, AbstractFeatures<FeatureCode> features)
        {
            _pickingId = Guid.NewGuid();
            _productCode = productCode;
            _productDesc = productDesc;
            _productGroup = productGroup;
            _productVersion = productVersion;
            _quantity = quantity;
            _quantityUM = um;
            // Wraps the given features in a new AbstractFeatures rather than keeping the caller's
            // reference.
            _features = new AbstractFeatures<FeatureCode>(features);
        }
        /// <summary>
        /// Copies every field except AssemblingCutName and Features, and keeps the PickingId
        /// instead of generating a new one.
        /// </summary>
        public AssemblingCutPicking(AssemblingCutPicking acp)
        {
            _pickingId = acp.PickingId;
            _batchCode = acp.BatchCode;
            _productGroup = acp.ProductGroup;
            _productCode = acp.ProductCode;
            _productVersion = acp.ProductVersion;
            _productDesc = acp.ProductDesc;
            _quantity = acp.Quantity;
            _quantityUM = acp.QuantityUM;
            _location = acp.Location;
        }

        #endregion

        /// <summary>
        /// Copies the same fields as the copy constructor: Features and AssemblingCutName are not
        /// carried over, and the clone keeps this row's PickingId.
        /// </summary>
        public override BaseEntity CreateClone()
        {
            AssemblingCutPicking acPck = new AssemblingCutPicking();
            
            acPck.PickingId = this.PickingId;
            acPck.BatchCode = this.BatchCode;
            acPck.ProductGroup = this.ProductGroup;
            acPck.ProductCode = this.ProductCode;
            acPck.ProductVersion = this.ProductVersion;
            acPck.ProductDesc = this.ProductDesc;
            acPck.Quantity = this.Quantity;
            acPck.QuantityUM = this.QuantityUM;
            acPck.Location = this.Location;
                        
            return acPck; 

        }
    }
}
