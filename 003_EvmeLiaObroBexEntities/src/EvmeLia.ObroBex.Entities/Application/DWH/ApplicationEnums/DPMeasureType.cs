/*
 * Measure kinds numbered by position from Generic 0 to Thickness 5.
 */
namespace Evmelia.ObroBex.Entities.DWH.ApplicationEnums
{
    public enum DPMeasureType
    {
        Generic,
        Temperature,
        Speed,
        Tension,
        Current,
        Thickness
    }
}
