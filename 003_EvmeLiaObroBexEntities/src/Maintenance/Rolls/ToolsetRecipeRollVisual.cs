/*
 * Extends a toolset recipe roll with extra decimal position values and two byte order values,
 * built from an existing ToolsetRecipeRoll through the base constructor. That constructor sets
 * none of the added properties, so each starts at zero until the caller assigns it.
 */
namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public class ToolsetRecipeRollVisual : ToolsetRecipeRoll
    {
        public ToolsetRecipeRollVisual(ToolsetRecipeRoll recipeRoll) : base(recipeRoll) { }

        public decimal TeorOriginalPos
        {
            get;
            set;
        }

        public decimal TeorOriginalPos2
        {
            get;
            set;
        }

        public decimal TeorGroundPos
        {
            get;
            set;
        }

        public decimal TeorGroundPos2
        {
            get;
            set;
        }

        public decimal RealOriginalPos
        {
            get;
            set;
        }

        public decimal RealOriginalPos2
        {
            get;
            set;
        }

        public decimal RealGroundPos
        {
            get;
            set;
        }

        public decimal RealGroundPos2
        {
            get;
            set;
        }

        /// <summary>
        /// Both order properties are bytes, so their values run from 0 to 255.
        /// </summary>
        public byte SectionOrder
        {
            get;
            set;
        }

        public byte LocationOrder
        {
            get;
            set;
        }
    }
}
