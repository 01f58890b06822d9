/*
 * Service status values, implicit from Active = 0; NotCreated is 4 and Stopping is 6.
 */
namespace Evmelia.ObroBex.Entities.Service
{
    /// <summary>
    /// Service status
    /// </summary>
    public enum ServiceStatus
    {
        Active,
        NotActive,
        Pause,
        Created,
        NotCreated,
        Starting,
        Stopping
    }
}
