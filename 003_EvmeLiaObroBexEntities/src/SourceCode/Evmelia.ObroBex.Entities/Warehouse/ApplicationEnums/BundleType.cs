/*
 * Separates standard bundles from out-of-standard ones, with Standard as the zero default.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
    public enum BundleType
    {
        Standard = 0,
        OutOfStandard = 1
    }
}
