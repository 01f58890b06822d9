/*
 * Adds two labels for the true and false states to a Largeness. The labels are taken from the
 * template in Init and carried over by the copy constructor.
 */
using System;

using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;
using Evmelia.ObroBex.Entities.QualityCheck.Validators;

namespace Evmelia.ObroBex.Entities.QualityCheck.Template
{
	public class LargenessBoolean : Largeness
	{
		private string _booleanFalse = string.Empty;
		private string _booleanTrue = string.Empty;
		
		public LargenessBoolean()
		{
			this.Type = LargenessType.Boolean;
		}

		/// <summary>
		/// The base constructor already invoked this class's Init override, so this second call
		/// copies the same values again.
		/// </summary>
		public LargenessBoolean(LargenessTemplate template) : base(template)
		{
			Init(template);
		}

		public LargenessBoolean(LargenessBoolean copy) : base(copy)
		{
			this.BooleanFalse = copy.BooleanFalse;
			this.BooleanTrue = copy.BooleanTrue;
		}

		public override Largeness Clone()
		{
			return new LargenessBoolean(this);
		}

		public override BaseEntity CreateClone()
		{
			return Clone();
		}

		public string BooleanTrue { get { return this._booleanTrue; } set { this._booleanTrue = value; } }

		public string BooleanFalse { get { return this._booleanFalse; } set { this._booleanFalse = value; } }

  

		/// <summary>
		/// Calls the base first so type and texts are set, then takes the two labels from the
		/// template.
		/// </summary>
		protected override void Init(LargenessTemplate template)
		{
			base.Init(template);
			this._booleanTrue = template.BooleanTrue;
			this._booleanFalse = template.BooleanFalse;
		}
	} 
}
