namespace Evmelia.ObroBex.Entities.QualityCheck.Elaser
{
	using System;
	using System.Globalization;

	/// <summary>
	/// Modella una misurazione del laser.
	/// </summary>
	public class ElaserMeasure
	{
		private double _diameter = 0.0;
		private double _eccentricity = 0.0;
		private double _angle = 0.0;
		private double _position = 0.0;

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="ElaserMeasure"/>.
		/// </summary>
		public ElaserMeasure()
		{
		}

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="ElaserMeasure"/>
		/// utilizzando la rappresentazione in stringa di una misurazione.
		/// </summary>
		/// <param name="m">La stringa, con i valori separati da ';'</param>
		public ElaserMeasure(string m)
		{
			// Needs at least four ';'-separated fields, in the order diameter, eccentricity,
			// angle, position. Extra fields are ignored, fewer throw IndexOutOfRangeException, and
			// a null string throws NullReferenceException.
			string[] param = m.Split(';');

			_diameter = ToDouble(param[0]);
			_eccentricity = ToDouble(param[1]);
			_angle = ToDouble(param[2]);
			_position = ToDouble(param[3]);
		}

		/// <summary>
		/// Valore misurato del diametro.
		/// </summary>
		public double Diameter
		{
			get { return _diameter; }
			set { _diameter = value; }
		}

		/// <summary>
		/// Valore misurato dell'eccentricità
		/// </summary>
		public double Eccentricity
		{
			get { return _eccentricity; }
			set { _eccentricity = value; }
		}

		/// <summary>
		/// Valore misurato dell'angolo
		/// </summary>
		public double Angle
		{
			get { return _angle; }
			set { _angle = value; }
		}

		/// <summary>
		/// Valore misurato della posizione
		/// </summary>
		public double Position
		{
			get { return _position; }
			set { _position = value; }
		}

		/// <summary>
		/// Converte la stringa di input in tipo double.
		/// La virgola decimale viene accettata e trattata come punto.
		/// </summary>
		/// <param name="value">Il valore da convertire in double</param>
		/// <returns>Il valore specificato convertito in double</returns>
		private static double ToDouble(string value)
		{
			// la conversione non deve dipendere dalle impostazioni regionali:
			// si normalizza il separatore decimale e si usa una cultura fissa
			value = value.Replace(',','.');
			// Commas become points before parsing, so a comma cannot be a thousands separator:
			// "1,234.5" turns into "1.234.5" and Parse throws FormatException.
			CultureInfo ci = new CultureInfo("en-US");

			return Double.Parse(value, ci);
		}
	}
}
