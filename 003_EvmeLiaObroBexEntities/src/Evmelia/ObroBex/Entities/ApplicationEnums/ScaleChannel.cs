/*
 * Three scale connection channels are numbered implicitly: Serial = 0, Tcp_Ip = 1, Plc = 2.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public enum ScaleChannel
    {
        Serial,
        Tcp_Ip,
        Plc,
    }
}
