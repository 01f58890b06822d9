namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// Status of a tagExecutableStatment
    /// </summary>
    public enum ExecStatmentStatus
    {
        /// <summary>
        /// Run is 0, so a default status reads as Run.
        /// </summary>
        Run = 0,
        Stop,
        Pause
    }
}
