namespace Evmelia.ObroBex.Entities.Service
{
    /// <summary>
    /// Manner of start a winservice
    /// </summary>
    public enum ServiceStartMode
    {
        /// <summary>
        /// Normal is 0 and the default start mode.
        /// </summary>
        Normal,
        Autostart,
        WNService
    }
}
