namespace Evmelia.ObroBex.Entities.Tracking.Comunication
{
    /// <summary>
    /// Marks the values that can be dispatched to the tracking clients.
    /// </summary>
    public interface IDispatchable
    {
    }
}
