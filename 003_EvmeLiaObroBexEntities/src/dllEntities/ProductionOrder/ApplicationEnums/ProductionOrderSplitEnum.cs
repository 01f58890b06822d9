/*
 * Split roles of a production order; None is zero and so the default.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    public enum ProductionOrderSplit
    {
        None,
        Father,
        Son
    }
}
