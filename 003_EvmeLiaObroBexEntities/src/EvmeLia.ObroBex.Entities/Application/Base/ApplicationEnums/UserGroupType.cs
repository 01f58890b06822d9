/*
 * Group kinds with explicit values, None 0 and Document 5.
 */
namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
{
    public enum UserGroupType
    {
        None = 0,

        Document = 5,
    }
}
