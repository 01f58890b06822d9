/*
 * Base class for roll position calculators, with helpers that build a theoretical toolset recipe
 * and its roll entries. ComputeRollsPosition throws NotImplementedException unless a subclass
 * overrides it. CreateRecipe leaves Rolls empty for the caller to fill.
 */
using System;
using log4net;



namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
	public abstract class BaseComputePosition : IComputePositions
	{
		#region IComputePositions Members
		public virtual ToolsetRecipe ComputeRollsPosition(WorkcenterConfiguration wrkConf, Toolset toolset, decimal thickness)
		{
            throw new NotImplementedException();
		}

		#endregion

		#region "protected Methodss"
		
		protected ToolsetRecipe CreateRecipe(Toolset toolset, decimal thickness)
		{
			ToolsetRecipe recipe = new ToolsetRecipe();
			recipe.Description = "Ricetta teorica";
			recipe.Thickness = thickness;
			recipe.Workcenter = toolset.Workcenter;
			// A profile match, when present, supplies the toolset id through its ToString;
			// otherwise the toolset's own id is used.
			if (toolset.ProfileMatch != null)
				recipe.ToolsetId = toolset.ProfileMatch.ToString();
			else
				recipe.ToolsetId = toolset.Id;
			recipe.Id = recipe.EncodeRecipeName("TEORICA");

			recipe.Theoretical = true;
			recipe.Rolls = new EntityCollection<ToolsetRecipeRoll>();
			return recipe;
		}

		public const string PosHorCENTRALE = "C";
		public const string PosHorDESTRO = "D";
		public const string PosHorSINISTRO = "S";
		public const string PosVerINFERIORE = "I";
		public const string PosVerLATERALE = "L";
		/// <summary>
		/// PosHorSINISTRO and PosVerSUPERIORE share the text "S", so an "S" position can only be
		/// read together with its axis.
		/// </summary>
		public const string PosVerSUPERIORE = "S";

		protected ToolsetRecipeRoll CreateRollRecipe(ToolsetRoll roll, ToolsetRecipe recipe, decimal theorPosition)
		{
			return CreateRollRecipe(roll, recipe, theorPosition, 0);
		}

		protected ToolsetRecipeRoll CreateRollRecipe(ToolsetRoll roll, ToolsetRecipe recipe, decimal theorPosition, decimal theorPosition2)
		{
			return CreateRollRecipeFunc(roll, recipe, theorPosition, theorPosition2);
		}

		/// <summary>
		/// Each get returns a new delegate that passes the first position to three constructor
		/// slots, 0 to the next slot and the second position to the last three.
		/// CreateRollRecipe(roll, recipe, 12.5m) therefore gives 12.5, 12.5, 12.5, 0, 0, 0, 0.
		/// </summary>
		public static Func<ToolsetRoll, ToolsetRecipe, decimal, decimal, ToolsetRecipeRoll> CreateRollRecipeFunc
		{
			get
			{
				return (roll, recipe, theorPosition, theorPosition2) => new ToolsetRecipeRoll(roll, recipe.Id, theorPosition, theorPosition, theorPosition, 0, theorPosition2, theorPosition2, theorPosition2);
			}
		}
	

		#endregion

    #region IComputePositions Members


    /// <summary>
    /// Does nothing unless a subclass overrides it.
    /// </summary>
    public virtual void ComputeRollsPositionWhithProfile(ToolsetRecipe recipe, Toolset mother, Toolset profile)
    {
    }

    #endregion
  }
}
