/*
 * Holds one named measurement with optional minimum, maximum, nominal and actual values. Every
 * numeric field starts at 0 rather than null, so a default-built instance reports zero limits
 * until they are set.
 */
using System;

namespace Evmelia.ObroBex.Entities.QualityCheck.Template
{
	public class DataMeasure
	{

		private string _name = "";
		private Double? _min = 0;
		private Double? _max = 0;
		private Double? _nominal = 0;
		private Double? _value = 0;

		public DataMeasure() { }

		public DataMeasure(String name, Double? min, Double? max, Double? nominal, Double? value)
		{
			_name = name;
			_min = min;
			_max = max;
			_nominal = nominal;
			_value = value;
		}

		/// <summary>
		/// Same as the five-argument constructor but leaves the name empty.
		/// </summary>
		public DataMeasure(Double? min, Double? max, Double? nominal, Double? value)
		{
			_name = "";
			_min = min;
			_max = max;
			_nominal = nominal;
			_value = value;
		}

		public string Name { get { return _name; } set { _name = value; } }
		public Double? Min { get { return _min; } set { _min = value; } }
		public Double? Max { get { return _max; } set { _max = value; } }
		public Double? Nominal { get { return _nominal; } set { _nominal = value; } }
		public Double? Value { get { return _value; } set { _value = value; } }
	}
}
