using System;

namespace Evmelia.ObroBex.Entities {
	/// <summary>
	/// Attribute applied to an entity property: the format string its value is shown with.
	/// </summary>
	[AttributeUsageAttribute( AttributeTargets.Property )]
	public class FormatAttribute : Attribute {

		private string _stringFormat;

		public FormatAttribute() {
		}

		public FormatAttribute( string format ) {
			_stringFormat = format;
		}

		public string StringFormat {
			get { return _stringFormat; }
			set { _stringFormat = value; }
		}
	}
}
