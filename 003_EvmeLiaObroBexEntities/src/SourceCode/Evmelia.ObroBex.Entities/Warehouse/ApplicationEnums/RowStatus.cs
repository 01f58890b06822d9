/*
 * Lists row states from Ready at zero through Delete at six, each with an explicit value.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
    public enum RowStatus
    {
        Ready = 0,
        Waiting = 1,
        InProcess = 2,
        Suspended = 3,
        Released = 4,
        Closed = 5,
        Delete = 6
    }
}
