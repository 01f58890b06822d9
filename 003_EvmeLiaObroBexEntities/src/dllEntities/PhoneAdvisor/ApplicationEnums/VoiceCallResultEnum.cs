namespace Evmelia.ObroBex.Entities.PhoneAdvisor.ApplicationEnums
{
    /// <summary>
    /// Voice call result enumeator
    /// </summary>
    public enum VoiceCallResultEnum
    {

        /// <summary>
        /// Values step by ten, so a new member needs its own explicit number.
        /// </summary>
        None = 10,

        Ok = 20,

        Error = 30,

        Connect = 40,

        NotAccepted = 50,

        OnlyListen = 60
    }

}
