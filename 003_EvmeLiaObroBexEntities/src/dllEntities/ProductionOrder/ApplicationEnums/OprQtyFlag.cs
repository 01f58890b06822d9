namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    /// <summary>
    /// Operation quantity level
    /// </summary>
    public enum OprQtyFlag
    {
        /// <summary>
        /// Low is 0 and the default. Good is 1 and Over is 2.
        /// </summary>
        Low = 0,
        Good,
        Over
    }
}
