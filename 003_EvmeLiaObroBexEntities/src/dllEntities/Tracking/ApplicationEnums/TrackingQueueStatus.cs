namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// stato del messaggio gestito dalla queue
    /// </summary>
    public enum TrackingQueueStatus
    {
        /// <summary>
        /// New is 0, so a queued message starts as New by default.
        /// </summary>
        New = 0,
        InProcess = 1,
        Ok = 2,
        Error = 3,
        Canceled = 4
    }
}
