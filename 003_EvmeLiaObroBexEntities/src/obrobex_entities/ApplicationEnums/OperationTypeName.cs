/*
 * Eighteen operation types numbered implicitly 0–17. OperationTypeNameEnum maps each to a database
 * code and parses UI text by these member names.
 */
namespace Evmelia.ObroBex.Entities.Admin.ApplicationEnums
{
    public enum OperationTypeName
    {
        Entry,
        Annealing,
        ColdRollingMill,
        Milling,
        Pickiling,
        Slitting,
        Skinpassing,
        Straightening,
        Furnacing,
        Cutting,
        Drawing,
        Checking,
        Shipment,
        Other,
        AnnealingTube,
        HidroTesting,
        Sharpening,
        CuttingToLenght
    }
}
