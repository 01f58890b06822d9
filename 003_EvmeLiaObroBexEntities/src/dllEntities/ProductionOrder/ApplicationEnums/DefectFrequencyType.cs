/*
 * Four defect frequency kinds, with implicit values 0 through 3.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    public enum DefectFrequencyType
    {
        Deep,
        VeryDeep,
        Infrequent,
        Occasional
    }
}
