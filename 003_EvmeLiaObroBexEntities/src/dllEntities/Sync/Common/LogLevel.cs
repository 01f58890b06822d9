namespace Evmelia.ObroBex.Entities.Sync.Common
{
    public delegate void DelegateDoLog(LogLevel level, string message);

    /// <summary>
    /// Elenca i livelli dei log
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Levels rise with severity, so a numeric threshold can filter out the lower ones.
        /// </summary>
        DEBUG = 0,
        INFO = 1,
        WARNING = 2,
        ERROR = 3
    }
}
