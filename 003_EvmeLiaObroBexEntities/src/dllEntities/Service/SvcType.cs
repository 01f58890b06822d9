/*
 * Service kinds with implicit values from WorkcenterStopped = 0 to TrackingOptionChanged = 5.
 */
namespace Evmelia.ObroBex.Entities.Service
{
    /// <summary>
    /// Service type
    /// </summary>
    public enum SvcType
    {
        WorkcenterStopped,
        WorkcenterRunning,
        NewMessage,
        NotifyChangePO,
        NotifyConsumedBatch,
        TrackingOptionChanged
    }
}
