/*
 * Picking modes with None first, so None is the default zero value.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    public enum PickingMode
    {
        None,
        Quantity,
        Batch,
        Assigned
    }
}
