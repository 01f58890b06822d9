/*
 * Marks an inventory row as confirmed or not, with NotConfirmed at zero.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
    public enum InventoryRowStatus
    {
        NotConfirmed = 0,
        Confirmed = 1,
    }
}
