namespace Evmelia.ObroBex.Entities.Warehouse
{
    
    /// <summary>
    /// Rappresenta le varie categorie di tipologia dei documenti in magazzino
    /// </summary>
    public enum DocumentTypes
    {
        /// <summary>
        /// The numbers are explicit, and SUPPLY_ORDER (0) is the default value.
        /// </summary>
        SUPPLY_ORDER = 0, //standard supply order
        PRODUCTION_ORDER = 1, //standard works order
        DELIVERY_ORDER = 2, //standard delivery order
        INVENTORY = 3, //standard inventory order
    }
}
