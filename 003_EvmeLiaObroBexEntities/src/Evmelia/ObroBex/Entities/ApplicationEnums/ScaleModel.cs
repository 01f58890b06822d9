/*
 * Eight scale models are numbered implicitly from 0 to 7, with StdPlcScale as 7.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public enum ScaleModel
    {
        Bilanciai,
        D3S,
        Nobel,
        Philips,
        Baykon,
        Toledo,
        Navarro,
        StdPlcScale
    }
}
