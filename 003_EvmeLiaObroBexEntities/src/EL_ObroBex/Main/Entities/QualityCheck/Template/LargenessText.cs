/*
 * Adds a multiline flag to Largeness. Template construction uses the base Init unchanged.
 */
using System;

using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;
using Evmelia.ObroBex.Entities.QualityCheck.Validators;

namespace Evmelia.ObroBex.Entities.QualityCheck.Template
{
	public class LargenessText : Largeness
	{
		private bool _multiline = false;

		public LargenessText()
		{
			this.Type = LargenessType.Text;
		}
		
		/// <summary>
		/// Type and texts come from the template through the base Init, and Multiline keeps its
		/// default false.
		/// </summary>
		public LargenessText(LargenessTemplate template) : base(template)
		{			
		}

		public LargenessText(LargenessText copy) : base(copy)
		{
			this._multiline = copy.Multiline;
		}

		public override Largeness Clone()
		{
			return new LargenessText(this);
		}

		public override BaseEntity CreateClone()
		{
			return Clone();
		}

		public bool Multiline { get { return this._multiline; } set { this._multiline = value; } }

	}
}
