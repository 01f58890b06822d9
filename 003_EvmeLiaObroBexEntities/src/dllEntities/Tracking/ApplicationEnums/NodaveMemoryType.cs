namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// PLC memory areas read through libnodave
    /// </summary>
    public enum nodaveMemoryType
    {
        /// <summary>
        /// The default 0 is neither DB nor Merker.
        /// </summary>
        DB = 10,
        Merker = 20
    }
}
