namespace Evmelia.ObroBex.Entities.Sync.ApplicationEnums
{
    /// <summary>
    /// Stato del SyncEngine
    /// </summary>
    public enum SyncEngineStatus
    {
        /// <summary>
        /// Idle is 0, so an unset engine status reads as Idle.
        /// </summary>
        Idle = 0,
        Executing,
        Suspended
    }
}
