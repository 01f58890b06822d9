/*
 * Eight members, DWH_Export and its suffixed variants, numbered 0 to 7 in declaration order.
 */
namespace Evmelia.ObroBex.Entities.DWH.ApplicationEnums
{
    public enum ProcedureName
    {
        DWH_Export,
        DWH_Export_GEN,
        DWH_Export_LST,
        DWH_Export_PRO,
        DWH_Export_FLD,
        DWH_Export_STP,
        DWH_Export_SLI,
        DWH_Export_WMS
    }
}
