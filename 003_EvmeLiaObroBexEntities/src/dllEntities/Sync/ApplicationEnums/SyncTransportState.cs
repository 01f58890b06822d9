namespace Evmelia.ObroBex.Entities.Sync.ApplicationEnums
{
    /// <summary>
    /// Normalizza i valori dei campi EXEMAESSENDA/I di olddb e di TR_ELS_MAIN_STATUS_OUT/IN del nuovo db
    /// </summary>
    public enum SyncTransportState
    {
        /// <summary>
        /// Elemento da processare
        /// </summary>
        NEW = 0,
        /// <summary>
        /// Elemento processato correttamente
        /// </summary>
        OK = 1,
        /// <summary>
        /// Elemento processato ma con errori
        /// </summary>
        ERROR = -1,
        /// <summary>
        /// Elemento scartato per incompletezza dei dati
        /// </summary>
        SKIPPED = -2
    }
}
