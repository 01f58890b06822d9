/*
 * Classifies how a batch's stock compares with its inventory count.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
    public enum InventoryBatchStatus
    {
        Equal = 0,
        Diferent = 1,
        OnlyStoke = 2,
        OnlyInventory = 3
    }
}
