/*
 * Message channels with implicit values, from mail = 0 to unknown = 3.
 */
namespace Evmelia.ObroBex.Entities.Timing.ApplicationEnums
{
    public enum MessageType
    {
        mail = 0,
        telephone,
        obrobexMessage,
        unknown
    }
}
