/*
 * Three planning kinds are given the explicit values 0, 1 and 2.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public enum PlanningType
    {
        AssemblingCutPlanning = 0,
        ProductionOrderPlanning = 1,
        ProgramPlanning = 2
    }
}
