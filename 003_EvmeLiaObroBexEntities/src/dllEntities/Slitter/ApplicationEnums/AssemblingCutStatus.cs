namespace Evmelia.ObroBex.Entities.Slitter.ApplicationEnums
{
    /// <summary>
    /// Enumera i possibili stati del PirmaTaglio durante il ciclo di vita
    /// </summary>
    public enum AssemblingCutStatus
    {
        /// <summary>
        /// Temp is 0. From Released on, the order matches OprStatus, with every value shifted up by
        /// one.
        /// </summary>
        Temp = 0,
        Released,
        Ready,
        Sequencing,
        Waiting,
        InProcess,
        Suspended,
        Closed
    }
}
