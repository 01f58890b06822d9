namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Rappresenta l'insieme delle operazioni utente definibili come Carico / Scarico
    /// </summary>
    public enum WarehouseOperation
    {
        None = 0, //nessuna operazione
        /// <summary>
        /// Load is +1 and Unload is -1, so multiplying gives a signed change, e.g. quantity 5 ×
        /// Unload = -5.
        /// </summary>
        Load = 1, //operazione di carico
        Unload = -1, //operazione di scarico
    }
}
