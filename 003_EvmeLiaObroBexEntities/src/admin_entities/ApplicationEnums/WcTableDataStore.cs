/*
 * Five table data store kinds with fixed int values; None is zero.
 */
namespace Evmelia.ObroBex.Entities.Admin.ApplicationEnums
{
    public enum WcTableDataStore : int
    {
        None = 0,
        MillTable = 1,
        MasterDetailsTable = 2,
        HaddeTable = 3,
        Pivot = 4
    }
}
