/*
 * Three-level verify scale serialized as a WCF data contract: Green is 0, Yellow 1 and Red 2.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    [DataContract(Namespace = "http://schemas.evmelia.example/VerifyLevel/")]
   public enum VerifyLevel : int
   {
       [EnumMember]
       Green = 0,
       [EnumMember]
       Yellow,
       [EnumMember]
       Red,
   }
}
