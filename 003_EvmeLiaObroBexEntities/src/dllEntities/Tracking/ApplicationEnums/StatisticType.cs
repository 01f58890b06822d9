namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// The three parameters with dominan role in tracking process are collected by stats
    /// </summary>
    /// <remarks>
    /// Tags,
    /// Timers and
    /// Events
    /// </remarks>
    public enum StatisticType
    {
        /// <summary>
        /// Implicit values 0 to 2: Tags, Timers, Events.
        /// </summary>
        Tags,
        Timers,
        Events
    }
}
