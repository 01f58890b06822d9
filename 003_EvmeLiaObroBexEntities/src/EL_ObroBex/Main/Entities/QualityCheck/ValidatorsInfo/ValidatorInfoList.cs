/*
 * Holds a display row of strings for one largeness measure. Every numeric column passes through
 * CheckIfNotSet, which turns the sentinel text into an empty cell.
 */
namespace Evmelia.ObroBex.Entities.QualityCheck.ValidatorsInfo
{
	public class ValidatorInfoList
	{
		private string _larghenessName = "";
		private string _larghenessMeasure = "";
		private string _order = "";
		private string _tolerance = "";
		private string _default = "";
		private string _manual = "";
		private string _value = "";


		public string LarghenessName { get { return _larghenessName; } set { _larghenessName = value; } }
		public string LarghenessMeasure { get { return _larghenessMeasure; } set { _larghenessMeasure = value; } }
		public string Order { get { return _order; } set { _order = CheckIfNotSet(value); } }
		public string Tolerance { get { return _tolerance; } set { _tolerance = CheckIfNotSet(value); } }
		public string Default { get { return _default; } set { _default = CheckIfNotSet(value); } }
		public string Manual { get { return _manual; } set { _manual = CheckIfNotSet(value); } }
		public string Value { get { return _value; } set { _value = CheckIfNotSet(value); } }


		/// <summary>
		/// Compares against 999.999 formatted in the current culture. The match is exact text, so
		/// the sentinel only clears when the caller formatted it the same way. A culture with a
		/// comma decimal expects "999,999".
		/// </summary>
		private string CheckIfNotSet(string value)
		{
			if (value == 999.999.ToString())
				return "";
			else
				return value;
		}
	}
}
