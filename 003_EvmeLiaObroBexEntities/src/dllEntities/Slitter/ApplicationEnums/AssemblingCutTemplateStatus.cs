namespace Evmelia.ObroBex.Entities.Slitter.ApplicationEnums
{
    /// <summary>
    /// Enumera gli stati del "template" del PirmaTaglio
    /// </summary>
    public enum AssemblingCutTemplateStatus
    {
        /// <summary>
        /// Temp is 0 and the default. Enable is 1 and Disable is 2.
        /// </summary>
        Temp = 0,
        Enable,
        Disable
    }
}
