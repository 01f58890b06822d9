/*
 * Values start at 1, so default(StoppageType), which is 0, matches no member.
 */
namespace Evmelia.ObroBex.Entities.BI.ApplicationEnums
{
    public enum StoppageType
    {
        Organizer = 1,
        Varius = 2
    }
}
