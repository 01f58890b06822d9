namespace Evmelia.ObroBex.Entities.Sync.ApplicationEnums
{
    /// <summary>
    /// Modalità di sync dei bills di olddb
    /// </summary>
    public enum OldObrobexSyncMode
    {
        /// <summary>
        /// Implicit values: DERIVED is 0, ENTRY 1 and PO 2.
        /// </summary>
        DERIVED,
        ENTRY,
        PO
    }
}
