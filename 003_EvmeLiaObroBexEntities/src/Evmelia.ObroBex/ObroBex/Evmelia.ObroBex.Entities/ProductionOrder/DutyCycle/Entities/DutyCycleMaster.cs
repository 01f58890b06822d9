/*
 * Holds the header of a duty cycle as a plain data entity: a Guid identifier, the plant, cycle and
 * version strings, the product code, variation and version, a default-version flag, and a
 * collection of DutyCycleDetail rows. The constructors fill only the scalar fields, so the detail
 * collection must be assigned through its setter before it is read or enumerated.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.DutyCycle
{
    using System;
    using Evmelia.ObroBex.Entities;
    public class DutyCycleMaster : BaseEntity
    {
        private Guid _dutyCycleId;
        public Guid DutyCycleId
        {
            get { return _dutyCycleId; }
            set { _dutyCycleId = value; }
        }

        private string _plant;
        public string Plant
        {
            get { return _plant; }
            set { _plant = value; }
        }

        private string _dutyCycle;
        public string DutyCycle
        {
            get { return _dutyCycle; }
            set { _dutyCycle = value; }
        }

        private string _version;
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private string _productCode;
        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }

        private string _variationCode;
        public string VariationCode
        {
            get { return _variationCode; }
            set { _variationCode = value; }
        }

        private string _productVersion;
        public string ProductVersion
        {
            get { return _productVersion; }
            set { _productVersion = value; }
        }
        
        private bool _defaultVersion;
        public bool DefaultVersion
        {
            get { return _defaultVersion; }
            set { _defaultVersion = value; }
        }

        /// <summary>
        /// Protected and exposed through a virtual property so a derived class can supply or
        /// replace the collection. No constructor creates it, so it reads null on a new instance.
        /// </summary>
        protected EntityCollection<DutyCycleDetail> _details;
        public virtual EntityCollection<DutyCycleDetail> DutyCycleDetails
        {
            get { return _details; }
            set { _details = value; }
        }

        /// <summary>
        /// prodVersion comes before variationCode here, which is the reverse of the property order.
        /// Both are strings, so swapping them compiles but stores each value in the wrong field.
        /// </summary>
        public DutyCycleMaster(Guid dutyId, string plant, string cycle, string version, string productCode, string prodVersion, string variationCode, bool defaultVersion)
            : base()
        {
            _dutyCycleId = dutyId;
            _plant = plant;
            _dutyCycle = cycle;
            _version = version;
            _productCode = productCode;
            _productVersion = prodVersion;
            _variationCode = variationCode;
            _defaultVersion = defaultVersion;
        }

        /// <summary>
        /// Chains to the full constructor with Guid.Empty, empty strings and a false default flag.
        /// DutyCycleDetails is still left null.
        /// </summary>
        public DutyCycleMaster()
            : this(Guid.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false)
        { 
        }
    }
}
