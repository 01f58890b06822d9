using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// Tag inspector framework has some root kind of tag:
    /// StringTag, 
    /// IntTag,
    /// DoubleTag,
    /// BoolTag
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/TagType/")]	
    public enum TagType : int
    {
        /// <summary>
        /// StringValue is 0. The numeric kinds are powers of two up to 16, and StructValue jumps to
        /// 100.
        /// </summary>
        [EnumMember]
        StringValue = 0,
        [EnumMember]
        IntValue = 2,
        [EnumMember]
        DoubleValue = 4,
        [EnumMember]
        BoolValue = 8,
        [EnumMember]
        FloatValue = 16,
        [EnumMember]
        StructValue = 100
    }
}
