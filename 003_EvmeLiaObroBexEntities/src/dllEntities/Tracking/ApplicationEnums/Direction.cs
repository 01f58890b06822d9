using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    [DataContract(Namespace = "http://schemas.evmelia.example/Direction/")]
    public enum Direction : int
    {
        In = 0,
        Out = 2
    }
}
