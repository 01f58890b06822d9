using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    [DataContract(Namespace = "http://schemas.evmelia.it/FeatureType/")]
    public enum FeatureType
    {
        YesNo,
        Numeric,
        Char,
        Date_Time,
        DoubleValue,
        Blob
    }
}
