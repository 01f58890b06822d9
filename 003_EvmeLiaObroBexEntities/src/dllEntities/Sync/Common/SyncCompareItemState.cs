namespace Evmelia.ObroBex.Entities.Sync.Common
{
    /// <summary>
    /// Rappresenta lo stato di una voce di confronto
    /// </summary>
    public enum SyncCompareItemState
    {
        /// <summary>
        /// OK is 0 and the default. Every non-zero value marks a mismatch.
        /// </summary>
        OK = 0,
        MISSING_FROM_OLD = 1,
        MISSING_FROM_NEW = 2,
        DIFFERENT = 3
    }
}
