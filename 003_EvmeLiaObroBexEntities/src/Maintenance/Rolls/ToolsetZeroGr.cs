/*
 * Builds a toolset from an existing one, then calls the two total-grind reset methods on each roll
 * in Rolls, after the base constructor has run.
 */
namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public class ToolsetZeroGr : Toolset
    {
        public ToolsetZeroGr()
            : base()
        {            
        }

        public ToolsetZeroGr(Toolset tool)
            : base(tool) 
        {
            foreach (ToolsetRoll roll in Rolls) 
            {
                roll.ResetTotalGring();
                roll.ResetTotalThicknessGrind();
            }
        }
    }
}
