/*
 * Lists the shapes a bundle format can take, numbered zero to three.
 */
namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
    public enum BundleFormatType
    {
        Exagonal = 0,
        Square = 1,
        Rectangular = 2,
        Irregular = 3
    }
}
