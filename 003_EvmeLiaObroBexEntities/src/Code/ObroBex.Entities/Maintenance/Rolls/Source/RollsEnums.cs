/*
 * Enumerates roll search modes, with explicit numeric values zero to two.
 */
namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public enum RollSearchType
    {
        ById = 0,
        General = 1,
        LocationAndSection = 2
    }
}
