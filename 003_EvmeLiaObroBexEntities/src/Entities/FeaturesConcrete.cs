using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Features {
    /// <summary>
    /// Concrete features of a recipe: each keeps its recipe definition and the value set on it.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/AbstractFeaturesConcrete/")]
    public class AbstractFeaturesConcrete<TFeatureCode> : EntityCollection<FeatureConcrete<TFeatureCode>> {

        /// <summary>
        /// Set the values of the source features, adding a concrete feature for those not held yet
        /// </summary>
        public void SetItems(AbstractFeatures<TFeatureCode> src) {
            if (src == null)
                return;
            foreach (Feature<TFeatureCode> srcFtr in src) {
                FeatureConcrete<TFeatureCode> thisFtr = null;
                foreach (FeatureConcrete<TFeatureCode> f in this) {
                    if (Object.Equals(f.FeatureKey, srcFtr.FeatureKey))
                        thisFtr = f;
                }
                if (thisFtr == null)
                    this.Add(new FeatureConcrete<TFeatureCode>(srcFtr));
                else
                    thisFtr.DataValue = srcFtr.DataValue;
            }
        }
    }

    /// <summary>
    /// Concrete feature: a value set against its feature definition.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/FeatureConcrete/")]
    public class FeatureConcrete<TFeatureCode> : Feature<TFeatureCode> {

        public FeatureConcrete(Feature<TFeatureCode> src) :
            base(src) {
        }

        /// <summary>
        /// True when the value satisfies its feature definition
        /// </summary>
        public bool IsCompliant {
            get {
                try {
                    Validate(DataValue);
                    return true;
                }
                catch (EntityException) {
                    return false;
                }
            }
        }
    }
}
