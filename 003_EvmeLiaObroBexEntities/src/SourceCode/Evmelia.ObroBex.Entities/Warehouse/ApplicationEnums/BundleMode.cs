/*
 * Distinguishes shipment bundles from work-in-progress ones, with Shipment as zero.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
    public enum BundleMode
    {
        Shipment = 0,
        WIP = 1
    }
}
