/*
 * Names a pipe's cross-section: round, the zero default, or rectangular.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
    public enum PipeShape
    {
        Round = 0,
        Rectangular = 1
    }
}
