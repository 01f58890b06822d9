/*
 * Permission holder kinds: User 0, which is the default value, and Group 1.
 */
namespace Evmelia.ObroBex.Entities.Documents.ApplicationEnums
{
    public enum DocumentPermissionType
    {
        User = 0,
        Group = 1,
    }
}
