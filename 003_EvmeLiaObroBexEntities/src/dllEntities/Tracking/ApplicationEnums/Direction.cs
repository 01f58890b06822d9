/*
 * Direction as a WCF data contract; In is 0 and Out is 2, and no member has the value 1.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    [DataContract(Namespace = "http://schemas.evmelia.example/Direction/")]
    public enum Direction : int
    {
        [EnumMember]
        In = 0,
        [EnumMember]
        Out = 2
    }
}
