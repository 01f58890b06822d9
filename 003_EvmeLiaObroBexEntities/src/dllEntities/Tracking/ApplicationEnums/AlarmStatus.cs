using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// No member is 0. A default AlarmStatus matches none of them and fails data contract
    /// serialization.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.example/AlarmStatus/")]	
    public enum AlarmStatus : int
    {
        /// <summary>
        /// Allarme attivo ma non riconosciuto
        /// </summary>
        [EnumMember]
        ActiveNotAcknowledge = 1,

        /// <summary>
        /// Allarme attivo ma riconosciuto
        /// </summary>
        [EnumMember]
        ActiveAcknowledge = 5,

        /// <summary>
        /// Allarme non attivo ma non riconosciuto
        /// </summary>
        [EnumMember]
        NotActiveNotAcknowledge = 10,

        /// <summary>
        /// Allarme non attivo e riconosciuto
        /// </summary>
        [EnumMember]
        NotActiveAcknowledge = 20
    }
}
