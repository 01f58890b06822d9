/*
 * Result holder for a grinding check on one GrindingRoll, with separate pass flags for diameter
 * and thickness and a decimal total for each.
 */
using System;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public class GrindingRollResult : BaseEntity
    {
	    #region Fields

		/// <summary>
		/// Both flags start true, so a result passes until a caller sets one of them false.
		/// </summary>
		private bool _diameterResult = true;
		private bool _thicknessResult = true;
		private Decimal _diameterTotalSaved;
		private Decimal _thicknessTotalSaved;
		private GrindingRoll _grdRoll;

	    #endregion

		#region Ctor

		public GrindingRollResult( GrindingRoll grdRoll )
	    {
		    _grdRoll = grdRoll;
	    } 

		#endregion

		#region Properties

		/// <summary>
		/// True only when both the diameter and the thickness checks passed.
		/// </summary>
		public bool SummaryResult
	    {
		    get
		    {
			    return _diameterResult && _thicknessResult;
		    }
	    }

	    public Decimal ThicknessTotalSaved
	    {
		    get { return _thicknessTotalSaved; }
		    set { _thicknessTotalSaved = value; }
	    }

	    public Decimal DiameterTotalSaved
	    {
		    get { return _diameterTotalSaved; }
		    set { _diameterTotalSaved = value; }
	    }

	    public bool ThicknessResult
	    {
		    get { return _thicknessResult; }
		    set { _thicknessResult = value; }
	    }

	    public bool DiameterResult
	    {
		    get { return _diameterResult; }
		    set { _diameterResult = value; }
	    }

	    public GrindingRoll GrdRoll
	    {
		    get { return _grdRoll; }
		    set { _grdRoll = value; }
	    } 

		#endregion Properties
    }
}
