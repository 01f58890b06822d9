namespace Evmelia.ObroBex.Entities.Sync.Common
{
    /// <summary>
    /// Elenca le aree interessate dal confronto
    /// </summary>
    public enum SyncCompareArea
    {
        /// <summary>
        /// Explicit values 0 to 4, in declaration order.
        /// </summary>
        PRODUCED_BATCHES = 0,
        CONSUMED_BATCHES = 1,
        PRODUCTION_ORDERS = 2,
        OPERATIONS = 3,
        STOPPAGES = 4
    }
}
