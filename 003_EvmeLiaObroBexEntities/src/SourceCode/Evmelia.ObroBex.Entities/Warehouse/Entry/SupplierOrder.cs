/*
 * Declares supplier order states whose implicit values, zero to three, follow declaration order.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.Entry
{
    using ApplicationEnums;
    
    public enum SupplierOrderStates
    {
        REDY,
        WAIT,
        SUSP,
        CLOS
    }
}
