namespace Evmelia.ObroBex.Entities.Warehouse.Entry
{
    using Listino;
    using ApplicationEnums;
    
    public enum SupplierOrderStates
    {
        REDY,
        WAIT,
        SUSP,
        CLOS
    }
}
