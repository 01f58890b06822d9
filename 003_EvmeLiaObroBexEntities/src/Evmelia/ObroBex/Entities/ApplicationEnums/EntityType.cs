/*
 * Gives each entity kind a distinct power of two from 2 to 1024, with None as 0 and 1 left
 * unassigned.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    /// <summary>
    /// The type has no Flags attribute, so an OR of members such as Batch | Product, which is 10,
    /// prints as the number 10.
    /// </summary>
    public enum EntityType
    {
        None = 0,
        Batch = 2,
        Document = 4,
        Product = 8,
        ProductionOrder = 16,
        Scrap = 32,
        Tracking = 64,
        Shipment = 128,
        Laboratory = 256,
        Recipe = 512,
        Entity = 1024
    }
}
