/*
 * Gives derived entities two views of the same features: a raw string dictionary and a typed
 * feature collection, plus a free group string. The typed collection raises FeatureChanged, and
 * the handler attached here copies the changed feature's raw string into the dictionary entry
 * named by its DbName. The link runs one way only, so editing RawFeatures directly does not update
 * Features.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace Evmelia.ObroBex.Entities.Features {
    /// <summary>
    /// All three public properties carry DataMember, so they are what a data contract serializer
    /// writes. That serializer does not run the constructor when reading, which is why the Features
    /// setter also attaches the handler.
    /// </summary>
    [DataContract(Namespace="http://schemas.evmelia.it/BaseFeaturableEntity/")]
    public abstract class BaseFeaturableEntity : BaseEntity {

        private Dictionary<string, string> _rawFeatures;
        private AbstractFeatures<FeatureCode> _features;

        // Used in code to distinct entities
        private string _featureGroup;

        #region Constructors

        public BaseFeaturableEntity() {
            _rawFeatures=new Dictionary<string, string>();
            _features=new AbstractFeatures<FeatureCode>();
            _features.FeatureChanged+=new Evmelia.ObroBex.Entities.Application.EntityEventHandler<Feature<FeatureCode>>(_features_FeatureChanged);
        }

        #endregion

        [DataMember]
        public virtual Dictionary<string, string> RawFeatures {
            get {
                return _rawFeatures;
            }
            // Replacing the dictionary does not rebuild it from Features, so it holds only the
            // entries the caller supplies.
            set {
                _rawFeatures=value;
            }
        }
        [DataMember]
        public virtual AbstractFeatures<FeatureCode> Features {
            get {
                return _features;
            }
            set {
                _features=value;
                // A null collection is accepted and gets no handler. A non-null one is attached so
                // the mirroring still works after replacement or deserialization.
                if (_features!=null) {
                    _features.FeatureChanged+=new Evmelia.ObroBex.Entities.Application.EntityEventHandler<Feature<FeatureCode>>(_features_FeatureChanged);
                }
            }
        }
        [DataMember]
        public virtual string FeatureGroup {
            get {
                return _featureGroup;
            }
            set {
                _featureGroup=value;
            }
        }

        /// <summary>
        /// This method keeps RawFeatures linked to 
        /// Feature patterns, it is very important to keep
        /// this consistent synchronized
        /// </summary>
        /// <param name="sender">A generic sender object</param>
        /// <param name="evArgs">Event change arguments</param>
        private void _features_FeatureChanged(object sender, Evmelia.ObroBex.Entities.Application.EntityEventArgs<Feature<FeatureCode>> evArgs) {
            // Only keys already present are overwritten, and a feature whose DbName is missing
            // from the dictionary is ignored, never added. With RawFeatures holding WIDTH=10, a
            // change to the feature named WIDTH with raw value 12 leaves WIDTH=12, while a change
            // to HEIGHT changes nothing.
            if (_rawFeatures!=null&&_rawFeatures.ContainsKey(evArgs.Entity.DbName)) {
                _rawFeatures[evArgs.Entity.DbName]=evArgs.Entity.RawStringValue;
            }
        }
    }
}
