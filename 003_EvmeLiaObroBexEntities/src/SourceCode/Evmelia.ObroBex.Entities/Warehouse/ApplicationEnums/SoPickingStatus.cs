/*
 * Gives picking states explicit values, with Ready as the zero default.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
    public enum SoPickingStatus
    {
        Ready = 0,
        InProcess = 1,
        Confirmed = 2,
        Waiting = 3
    }
}
