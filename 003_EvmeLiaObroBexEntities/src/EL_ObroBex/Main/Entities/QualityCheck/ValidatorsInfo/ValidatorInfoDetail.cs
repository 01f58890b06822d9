/*
 * Records where a limit value came from: a default, the PO, a tolerance table, or the stored
 * value. Each starts at the NOT_SET sentinel. ManualValue derives the value to treat as manually
 * entered.
 */
namespace Evmelia.ObroBex.Entities.QualityCheck.ValidatorsInfo
{
	public class ValidatorInfoDetail
	{

		private double _defaultValue = NOT_SET;
		private double _poValue = NOT_SET;
		private double _tableToleranceValue = NOT_SET;
		private double _value = NOT_SET;
		private const double NOT_SET = 999.999;

		public double DefaultValue { get { return _defaultValue; } set { _defaultValue = value; } }
		public double PoValue { get { return _poValue; } set { _poValue = value; } }
		public double TableToleranceValue { get { return _tableToleranceValue; } set { _tableToleranceValue = value; } }
		public double Value { get { return _value; } set { _value = value; } }

		/// <summary>
		/// Returns the stored value only if no default and no table tolerance is set, and the PO
		/// value is unset or differs. For example, with PO 5 and value 5 the result is NOT_SET, but
		/// with value 6 it is 6.
		/// </summary>
		public double ManualValue
		{
			get
			{
				double retValue = _value;
				if (DefaultValue != NOT_SET)
					retValue = NOT_SET;
				if (DefaultValue != NOT_SET)
					retValue = NOT_SET;
				if (TableToleranceValue != NOT_SET)
					retValue = NOT_SET;
				if (PoValue != NOT_SET && PoValue == _value)
					retValue = NOT_SET;

				return retValue;
			}
		}

		/// <summary>
		/// Stores the values that ManualValue compares.
		/// </summary>
		public void SetValue(double def, double po, double tol, double man, double value)
		{
			_defaultValue = def;
			_poValue = po;
			_tableToleranceValue = tol;
			_value = value;
		}

	}
}
