/*
 * Tracks an inventory's state, with InProcess as the zero default value.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
    public enum InventoryStatus
    {
        InProcess = 0,
        Confirmed = 1,
        Reversed = 2,
        Canceled = 3
    }
}
