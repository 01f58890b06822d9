/*
 * Lists six feature value types as a data contract whose members serialize by name, so Date_Time
 * keeps its underscore in serialized form.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    [DataContract(Namespace = "http://schemas.evmelia.it/FeatureType/")]
    public enum FeatureType
    {
        [EnumMember] YesNo,
        [EnumMember] Numeric,
        [EnumMember] Char,
        [EnumMember] Date_Time,
        [EnumMember] DoubleValue,
        [EnumMember] Blob
    }
}
