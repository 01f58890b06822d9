using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// Non-zero states are single bits from 0x02 to 0x80, and no member uses 0x01. Ok is 0 &lt;&lt;
    /// 0, which is 0, so it sets no bit. The enum has no Flags attribute, so a combination such as
    /// OutOfUpRange | ReadingError (0x12) is not a declared member and fails data contract
    /// serialization. Test single states by equality, or combined ones with a bit mask.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/TagState/")]	
    public enum TagState : int
    {
        /// <summary>
        /// - Nomal state, not alarm flag
        /// </summary>
        [EnumMember]
        Ok = 0 << 0x00,

        /// <summary>
        /// State of alarm for value out of Up range 
        /// - Alarm flag true
        /// - Dynamic simulation on
        /// - Diaiog error property ON
        /// - Regardless be diagnostica or producion mode for the workcenter
        /// - Give an erro report 
        /// </summary>
        [EnumMember]
        OutOfUpRange = 0x02,

        /// <summary>
        /// State of alarm for value out of Down range 
        /// - Alarm flag true
        /// - Dynamic simulation on
        /// - Diaiog error property ON
        /// - Regardless be diagnostica or producion mode for the workcenter
        /// - Give an erro report 
        /// </summary>
        [EnumMember]
        OutOfDownRange = 0x04,

        /// <summary>
        /// State of alarm for string too long 
        /// - Alarm flag true
        /// - Dynamic simulation on
        /// - Diaiog error property ON
        /// - Regardless be diagnostica or producion mode for the workcenter
        /// - Give an erro report 
        /// </summary>
        [EnumMember]
        MaxLenghtExceeded = 0x08,

        /// <summary>
        /// State of alarm for reading error
        /// - Alarm flag true
        /// - Dynamic simulation on
        /// - Diaiog error property ON
        /// - Regardless be diagnostica or producion mode for the workcenter
        /// - Give an erro report 
        /// </summary>
        [EnumMember]
        ReadingError = 0x10,

        /// <summary>
        /// State of alarm for write error
        /// - Alarm flag true
        /// - Dynamic simulation on
        /// - Diaiog error property ON
        /// - Regardless be diagnostica or producion mode for the workcenter
        /// - Give an erro report 
        /// </summary>
        [EnumMember]
        WriteError = 0x20,

        /// <summary>
        /// 'Divide by zero' action engaged 
        /// </summary>
        [EnumMember]
        DivisionByZero = 0x40,

        /// <summary>
        /// Address error
        /// - opc server give a null string for reading item
        /// </summary>
        [EnumMember]
        AddressError = 0x80
    }
}
