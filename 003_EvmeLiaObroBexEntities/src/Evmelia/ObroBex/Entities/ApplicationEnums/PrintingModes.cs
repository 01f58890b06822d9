/*
 * Three printing modes are numbered implicitly: Manual = 0, TrackingManual = 1, TrackingAuto = 2.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public enum PrintingModes
    {
        Manual,
        TrackingManual,
        TrackingAuto
    }
}
