/*
 * Three bench tube states with implicit values 0, 1 and 2.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
    public enum BenchTubeStatus
    {
        Waiting,
        InProcess,
        Consumed
    }
}
