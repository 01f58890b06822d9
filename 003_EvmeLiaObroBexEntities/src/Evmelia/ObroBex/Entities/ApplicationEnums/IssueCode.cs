/*
 * Defines eight issue codes, Good = 0 through Advantage = 7, as a data contract; each member
 * serializes by its name, so renaming one changes its serialized text, while reordering changes
 * only the underlying integer.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    [DataContract(Namespace = "http://schemas.evmelia.it/IssueCode/")]
    public enum IssueCode
    {
        [EnumMember]
        Good,
        [EnumMember]
        Quarantine,
        [EnumMember]
        Rework,
        [EnumMember]
        Scrap,
        [EnumMember]
        SecondQuality,
        [EnumMember]
        Standard,
        [EnumMember]
        SuperControl,
        [EnumMember]
        Advantage
    }
}
