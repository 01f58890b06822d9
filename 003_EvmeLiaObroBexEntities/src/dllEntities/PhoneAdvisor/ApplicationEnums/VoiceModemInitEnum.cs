namespace Evmelia.ObroBex.Entities.PhoneAdvisor.ApplicationEnums
{
    /// <summary>
    /// Voice modem initialization result
    /// </summary>
    public enum VoiceModemInitEnum
    {

        /// <summary>
        /// The default 0 is not a member, so an unset result matches none of these.
        /// </summary>
        Ok = 10,
        Error = 20,
        ErrorFileNotFound = 30
    }
}
