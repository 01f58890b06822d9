namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Stati fondamentali che può assumere un lotto
    /// </summary>
    public enum BatchStates
    {
        /// <summary>
        /// FREE is 0, so it is also default(BatchStates).
        /// </summary>
        FREE = 0,//Lotto libero (default)
        ENGAGED = 1,//Lotto impegnato (consumato in produzione)
        SHIPED = 2,
    }
}
