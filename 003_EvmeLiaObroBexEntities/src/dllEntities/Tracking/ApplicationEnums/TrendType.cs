/*
 * Trend kinds as a WCF data contract with explicit values 1 and 3, so no member has the zero
 * default.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    [DataContract(Namespace = "http://schemas.evmelia.example/TrendType/")]	
    public enum TrendType : int
    {
        [EnumMember]
        ActualValue = 0x01,
        [EnumMember]
        AverageValue = 0x03
    }
}
