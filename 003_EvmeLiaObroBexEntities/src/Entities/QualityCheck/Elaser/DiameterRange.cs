namespace Evmelia.ObroBex.Entities.QualityCheck.Elaser
{
	using System;

	/// <summary>
	/// Modella un oggetto che rappresenta le misure geometriche di un diametro.
	/// </summary>
	public class DiameterRange
	{
		/// <summary>
		/// Fields keep full precision and only the getters round, so code that compares against Max
		/// or Min sees the rounded value.
		/// </summary>
		private double _max = 0.0;
		private double _med = 0.0;
		private double _min = 0.0;

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="DiameterRange"/>.
		/// </summary>
		public DiameterRange()
		{
		}

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="DiameterRange"/>
		/// impostando i valori di max, med, e min.
		/// </summary>
		/// <param name="max">Il valore massimo del diametro</param>
		/// <param name="med">Il valore medio del diametro</param>
		/// <param name="min">Il valore minimo del diametro</param>
		public DiameterRange( double max, double med, double min )
		{
			_max = max;
			_med = med;
			_min = min;
		}

		/// <summary>
		/// Valore massimo del diametro.
		/// </summary>
		[Format(StringFormat="#0.000; #0.000")]
		public double Max
		{
			// Rounds to 3 decimals with .NET's default round-half-to-even rule, e.g. 50.12345 is
			// read back as 50.123. Med and Min round the same way.
			get { return Math.Round(_max, 3); }
			set { _max = value; }
		}

		/// <summary>
		/// valore medio del diametro.
		/// </summary>
		[Format(StringFormat="#0.000; #0.000")]
		public double Med
		{
			get { return Math.Round(_med, 3); }
			set { _med = value; }
		}

		/// <summary>
		/// Valore minimo del diametro.
		/// </summary>
		[Format(StringFormat="#0.000; #0.000")]
		public double Min
		{
			get { return Math.Round(_min, 3); }
			set { _min = value; }
		}
	}
}
