namespace Evmelia.ObroBex.Entities.Timing.ApplicationEnums
{
    /// <summary>
    /// Riassume la situazione dello stato di un workcenter da reason section
    /// </summary>
    public enum WcStopReasonStatus
    {
        /// <summary>
        /// Stop without reasons inserted
        /// </summary>
        StopWithoutReasons = 0,
        /// <summary>
        /// stop with reasons inserted
        /// </summary>
        StopWithReasons = 1,
        /// <summary>
        /// Stop with maintenance
        /// </summary>
        StopMantineance = 2,
        /// <summary>
        /// Stop with maintenance and no user logged
        /// </summary>
        StopMantineanceNoLogin = 3,
        /// <summary>
        /// No stop
        /// </summary>
        NoStop = 4,
        /// <summary>
        /// SpeedLoss is 5, right after NoStop. Values run from 0 to 5 with no gaps.
        /// </summary>
        SpeedLoss = 5
    }

}
