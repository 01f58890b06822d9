namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// Rappresenta le varie categorie di tipologia dei magazzini
    /// </summary>
    public enum WarehouseTypes
    {
        /// <summary>
        /// Magazzino standard, caratterizzato da standard ruolo di "immagazzinamento" merce 
        /// e caratteristiche geometriche non predefinite
        /// </summary>
        STANDARD = 0, //standard standard
        /// <summary>
        /// Sono magazzini virtuali in entrata
        /// </summary>
        VIRTUAL_ENTRANCE = 1,
        /// <summary>
        /// Sono magazzini virtuali in uscita
        /// </summary>
        VIRTUAL_EXIT = 2,
    }
}
