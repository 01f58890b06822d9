/*
 * Six workcenter kinds with fixed int values; Entry is zero and the default.
 */
namespace Evmelia.ObroBex.Entities.Admin.ApplicationEnums
{
    public enum WorkcenterType : int
    {
        Entry = 0,
        Quarantine = 1,
        Other = 2,
        Shipment = 3,
        Warehouse = 4,
        Laboratory = 5
    }
}
