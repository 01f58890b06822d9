/*
 * File mapping kinds with explicit values in steps of ten, from None 0 to WinFormReportLabel 50.
 */
namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
{
    public enum enumFileMapping
    {
        None = 0,
        WorkcenterLogo = 10,
        AnnelingBenchCalc= 20,
        AnnelingBenchReport = 30,
        RollsGrindingXls = 40,
        WinFormReportLabel = 50,
    }
}
