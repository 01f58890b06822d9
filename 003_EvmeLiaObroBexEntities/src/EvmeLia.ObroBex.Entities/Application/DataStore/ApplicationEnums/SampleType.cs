/*
 * Sample kinds 0 to 6. The first six names and values match DPMeasureType, and Welding adds 6.
 */
namespace Evmelia.ObroBex.Entities.DataStore.ApplicationEnums
{
    public enum SampleType
    {
        Generic = 0,
        Temperature = 1,
        Speed = 2,
        Tension = 3,
        Current = 4,
        Thickness = 5,
        Welding = 6
    }
}
