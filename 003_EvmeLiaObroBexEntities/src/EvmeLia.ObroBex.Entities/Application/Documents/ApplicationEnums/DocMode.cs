/*
 * Document modes: Confirmed 0, which is also the default value, New 1 and Revision 2.
 */
namespace Evmelia.ObroBex.Entities.Documents.ApplicationEnums
{
    public enum DocMode
    {
        Confirmed = 0,
        New = 1,
        Revision = 2,
    }
}
