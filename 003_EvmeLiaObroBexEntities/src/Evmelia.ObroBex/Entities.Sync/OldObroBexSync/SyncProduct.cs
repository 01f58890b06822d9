/*
 * Holds one product from the old side: code, description, unit of measure (Kg by default), product
 * group, reference order and features. For ISyncComparable it is keyed by product code and stamped
 * with the current time on each read. Any comparison reports a match with an empty message.
 */
using System;
using Evmelia.ObroBex.Entities.Sync.Common;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Sync.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Sync.OldObroBexSync
{
    [Serializable()]
    public class SyncProduct : BaseEntity, ISyncComparable
    {
        private string _productCode = string.Empty;
        private string _productDescription = string.Empty;
        private UnitOfMeasure _measUnit = UnitOfMeasure.Kg;
        private EntityCollection<SyncFeature> _features = new EntityCollection<SyncFeature>();
        private OldObrobexProductGroup _featureGroup = OldObrobexProductGroup.None;
        private string _referencePo = string.Empty;

        public string ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public string ProductDescription
        {
            get { return _productDescription; }
            set { _productDescription = value; }
        }
        public UnitOfMeasure MeasUnit
        {
            get { return _measUnit; }
            set { _measUnit = value; }
        }
        public EntityCollection<SyncFeature> Features
        {
            get { return _features; }
            set { _features = value; }
        }
        public OldObrobexProductGroup FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }
        public String ReferencePo
        {
            get { return _referencePo; }
            set { _referencePo = value; }
        }

        public string CmpId
        {
            get { return _productCode; }
        }

        public System.DateTime CmpDateTime
        {
            get { return System.DateTime.Now; }
        }

        public bool DoCompare(ISyncComparable match, bool advModeEnabled, out string message)
        {
            message = string.Empty;
            return true;
        }

        /// <summary>
        /// Decided only by the first character of ProductCode. A null or empty code gives null, a
        /// leading '0' gives false and anything else gives true: "0451" gives false and "A451"
        /// gives true.
        /// </summary>
        public bool? IsConfigurable
        {
            // The IsNullOrEmpty test comes first, so Substring(0, 1) is reached only when the code
            // has at least one character.
            get { return string.IsNullOrEmpty(this.ProductCode) ? null : ((this.ProductCode.Substring(0, 1) == "0")  ? new Nullable<bool>(false) : new Nullable<bool>(true)); }
        }
    }
}
