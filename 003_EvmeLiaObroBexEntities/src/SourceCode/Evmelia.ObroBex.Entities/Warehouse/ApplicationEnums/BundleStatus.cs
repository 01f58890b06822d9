/*
 * Enumerates bundle states with explicit values zero to nine, so an integer cast maps directly to
 * a state.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
    public enum BundleStatus
    {
        New = 0,
        Printed = 1,
        Addressed = 2,
        Dispatched = 3,
        ReadyToPick = 4,
        Picked = 5,
        Stored = 6,
        Out = 7,
        Deleted = 8,
        Reentry = 9
    }
}
