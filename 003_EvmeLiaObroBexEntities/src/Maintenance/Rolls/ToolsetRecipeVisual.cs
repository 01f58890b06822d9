/*
 * Adds a collection of visual recipe rolls to a toolset recipe, with a lookup that finds one roll
 * by section, location, vertical and horizontal position. A failed lookup throws a
 * MissingRollException carrying the toolset id and all four search values instead of returning
 * null.
 */
using System.Linq;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public class ToolsetRecipeVisual : ToolsetRecipe
    {
        private EntityCollection<ToolsetRecipeRollVisual> _visualRolls;
        public EntityCollection<ToolsetRecipeRollVisual> VisualRolls
        {
            get { return _visualRolls; }
            set { _visualRolls = value; }
        }

        public ToolsetRecipeRollVisual GetRollVisual(string section, string location, string verticalPosition, string horizontalPosition)
        {
            // All four keys use ordinal, case-sensitive string equality, and the first match wins.
            // VisualRolls must be assigned before the call.
            ToolsetRecipeRollVisual roll = VisualRolls.FirstOrDefault(r => r.Section == section && r.Location == location && r.HorizontalPosition == horizontalPosition && r.VerticalPosition == verticalPosition);
            if (roll == null)
            {
                MissingRollException exc = new MissingRollException();
                exc.SearchType = RollSearchType.General;
                exc.ToolsetId = this.ToolsetId;
                exc.Section = section;
                exc.Location = location;
                exc.VerticalPosition = verticalPosition;
                exc.HorizontalPosition = horizontalPosition;
                throw exc;
            }
            return roll;            
        }
    }
}
