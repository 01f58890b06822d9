/*
 * Consume states exposed as a WCF data contract. Every member carries EnumMember so it is
 * serialized. Implicit values run from Waiting = 0 to Suspended = 6.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    [DataContract(Namespace = "http://schemas.evmelia.example/ConsumeStatus/")]
    public enum ConsumeStatus : int
    {
        [EnumMember]
        Waiting = 0,
        [EnumMember]
        Loaded,
        [EnumMember]
        InProcess,
        [EnumMember]
        Consumed,
        [EnumMember]
        Engaged,
        [EnumMember]
        ToBeConsumed,
        [EnumMember]
        Suspended
    }
}
