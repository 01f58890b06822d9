/*
 * Defines three data-contract states; each member carries EnumMember with no Value, so its
 * serialized form is its own name.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    [DataContract(Namespace = "http://schemas.evmelia.it/ConsumeConfirmation/")]
    public enum ConsumeConfirmation
    {
        [EnumMember]
        None,
        [EnumMember]
        Consume,
        [EnumMember]
        Confirmation
    }
}
