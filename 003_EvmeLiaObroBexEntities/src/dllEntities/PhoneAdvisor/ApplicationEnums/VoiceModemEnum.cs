namespace Evmelia.ObroBex.Entities.PhoneAdvisor.ApplicationEnums
{
    /// <summary>
    /// Voice Modem type enumerator
    /// </summary>
    public enum VoiceModemEnum
    {
        /// <summary>
        /// Values step by ten. The default 0 matches no member.
        /// </summary>
        Tapi3 = 10,

        VoiceAngelWrapper = 20,

        ExternalVoiceWrapper = 30,

        AddTapi = 40,

        Voip = 50
    }
}
