/*
 * Declares how roll positions are computed: one method fills a recipe from mother and profile
 * toolsets, the other builds a recipe from workcenter configuration, toolset and thickness.
 */
namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public interface IComputePositions
    {
        void ComputeRollsPositionWhithProfile(ToolsetRecipe recipe, Toolset mother, Toolset profile);
        ToolsetRecipe ComputeRollsPosition(WorkcenterConfiguration wrkConf, Toolset toolset, decimal thickness);
    }
}
