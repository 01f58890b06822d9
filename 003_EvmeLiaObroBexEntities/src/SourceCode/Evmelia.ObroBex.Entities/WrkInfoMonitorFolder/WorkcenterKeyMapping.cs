/*
 * Defines workcenter key mappings, whose sole member, AnnualProduction, is zero.
 */
namespace Evmelia.ObroBex.Entities.WrkInfoMonitorFolder
{
    public enum WorkcenterKeyMappingEnum
    {
        AnnualProduction = 0
    }
}
