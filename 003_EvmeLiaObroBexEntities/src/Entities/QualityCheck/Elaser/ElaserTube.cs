namespace Evmelia.ObroBex.Entities.QualityCheck.Elaser
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;

	/// <summary>
	/// Rappresenta un tubo all'interno di una commessa di produzione.
	/// Modella un tubo del macchinario LASER.
	/// </summary>
	public class ElaserTube : BaseEntity
	{
		private double _lenght;
		private string _tubeCode = "";
		private string _batchOrigin = "";
		private string _heat = "";
		private string _workcenter = "";
		private string _po = "";
		private string _so = "";
		private string _soPos = "";
		private double _toleranceDown = 0.0;
		private double _nominalValue = 0.0;
		private double _toleranceUp = 0.0;
		private double _tubeLenght = 0.0;
		private string _measurement = "";
		/// <summary>
		/// Always the parsed form of _measurement, because the Measurement setter and ReduceMeasure
		/// replace both together.
		/// </summary>
		private IList<ElaserMeasure> _measureList = new List<ElaserMeasure>();
		private DateTime _Datetime = default(DateTime);

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="ElaserTube"/>
		/// </summary>
		public ElaserTube()
		{
		}

		/// <summary>
		/// Lunghezza del tubo.
		/// </summary>
		public double Lenght
		{
			get { return _lenght; }
			set { _lenght = value; }
		}

		/// <summary>
		/// Codice del certificato del tubo.
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public string TubeCode
		{
			get { return _tubeCode; }
			set { _tubeCode = value; }
		}

		/// <summary>
		/// Batch del tubo.
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public string BatchOrigin
		{
			get { return _batchOrigin; }
			set { _batchOrigin = value; }
		}

		/// <summary>
		/// Heat del tubo.
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public string Heat
		{
			get { return _heat; }
			set { _heat = value; }
		}

		/// <summary>
		/// Centro di lavoro del tubo.
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public string Workcenter
		{
			get { return _workcenter; }
			set { _workcenter = value; }
		}

		/// <summary>
		/// Codice della commessa di produzione di appartenenza del tubo
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public string Po
		{
			get { return _po; }
			set { _po = value; }
		}

		/// <summary>
		/// Codice della commessa di vendita di appartenenza del tubo
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public string So
		{
			get { return _so; }
			set { _so = value; }
		}

		/// <summary>
		/// Lo SO posizione di appartenenza del tubo.
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public string SoPos
		{
			get { return _soPos; }
			set { _soPos = value; }
		}

		/// <summary>
		/// Ovalità del tubo.
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public double Ovality
		{
			get {
				// Computed from the unrounded bounds and then rounded, e.g. max 50.1234 and min
				// 49.9 give 0.223. With no measures it is 0.
				return Math.Round( (DiameterMax - DiameterMin), 3 );
			}
		}

		/// <summary>
		/// Tolleranza sotto il valore nominale del tubo.
		/// </summary>
		public double ToleranceDown
		{
			get { return _toleranceDown; }
			set { _toleranceDown = value; }
		}

		/// <summary>
		/// Valore Nominale del tubo.
		/// </summary>
		public double NominalValue
		{
			get { return _nominalValue; }
			set { _nominalValue = value; }
		}

		/// <summary>
		/// Tolleranza sopra il valore nominale del tubo.
		/// </summary>
		public double ToleranceUp
		{
			get { return _toleranceUp; }
			set { _toleranceUp = value; }
		}

		/// <summary>
		/// Lunghezza del tubo da produrre.
		/// </summary>
		public double TubeLenght
		{
			get { return _tubeLenght; }
			set { _tubeLenght = value; }
		}

		/// <summary>
		/// Diametro minimo rilevato per questo tubo.
		/// </summary>
		public double DiameterMin
		{
			get
			{
				// 999 marks that no measure has been seen. With an empty list the result is 0,
				// matching DiameterMax and DiameterMed.
				double dim = 999;
				foreach (ElaserMeasure em in _measureList)
				{
					if (em.Diameter < dim)
					{
						dim = em.Diameter;
					}
				}
				if (dim == 999)
				{
					return 0;
				}
				return dim;
			}
		}

		/// <summary>
		/// Diametro massimo rilevato per questo tubo.
		/// </summary>
		public double DiameterMax
		{
			get
			{
				double dim = 0;
				foreach (ElaserMeasure em in _measureList)
				{
					if (em.Diameter > dim)
					{
						dim = em.Diameter;
					}
				}
				return dim;
			}
		}

		/// <summary>
		/// Diametro medio rilevato per questo tubo.
		/// </summary>
		public double DiameterMed
		{
			get
			{
				double dim = 0;
				if (_measureList.Count > 0)
				{
					foreach (ElaserMeasure em in _measureList)
					{
						dim += em.Diameter;
					}
					// Mean of all diameters rounded to 3 decimals, e.g. 50.0, 50.001 and 50.003
					// sum to 150.004 and give 50.001.
					dim = Math.Round( (dim / _measureList.Count), 3);
					return dim;
				}
				return dim;
			}
		}

		/// <summary>
		/// 1 = tubo buono, -1 = tubo non buono.
		/// </summary>
		public int Issue
		{
			get
			{
				// The tolerances are compared as absolute diameter limits, not as offsets from
				// NominalValue, which this check never reads. A tube without measures has min and
				// max 0, so it is good only when ToleranceDown <= 0 <= ToleranceUp.
				if (DiameterMin >= _toleranceDown && DiameterMax <= _toleranceUp)
				{
					return 1;
				}
				return -1;
			}
		} // public int Issue {...}

		/// <summary>
		/// Misurazioni complessive.
		/// </summary>
		public string Measurement
		{
			get { return _measurement; }
			set
			{
				// The string is stored before parsing. If parsing throws, Measurement already
				// holds the new text while the list keeps the previous measures.
				_measurement = value;
				_measureList = GetElaserMeasureList();
			}
		}

		/// <summary>
		/// Data rilevazione tubo.
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public DateTime Datetime
		{
			get { return _Datetime; }
			set { _Datetime = value; }
		}

		/// <summary>
		/// Lista delle misurazioni fatte sul tubo dopo aver reso strutturata la stringa
		/// di misurazione sul tubo.
		/// Ritorna solo GETTER.
		/// Utilizzare Measurement per impostare le misurazioni sul tubo.
		/// </summary>
		/// <returns>La lista delle misurazioni sul tubo</returns>
		public IList<ElaserMeasure> ElaserMeasureList
		{
			get { return _measureList; }
		}

		/// <summary>
		/// Ricava la lista delle misurazioni dalla stringa delle misurazioni del tubo.
		/// </summary>
		/// <returns>La lista delle misurazioni</returns>
		private IList<ElaserMeasure> GetElaserMeasureList()
		{
			IList<ElaserMeasure> list = new List<ElaserMeasure>();
			// The expected form is "<d;e;a;p><d;e;a;p>...". Dropping '>' and splitting on '<'
			// leaves one piece per measure plus blank pieces, which are skipped. A piece with a
			// bad number throws, and no list is returned.
			string[] measList = _measurement.Replace(">", "").Split('<');

			foreach (string s in measList)
			{
				if (s.Trim().Length > 0)
				{
					ElaserMeasure mis = new ElaserMeasure(s);
					list.Add(mis);
				}
			}

			return list;
		}

		/// <summary>
		/// Riduce le misurazioni fatte sul tubo al numero massimo specificato.
		/// </summary>
		/// <param name="maxMeasure">Il numero massimo di misurazioni da mantenere</param>
		public void ReduceMeasure(int maxMeasure)
		{
			if (_measureList.Count > maxMeasure)
			{
				IList<ElaserMeasure> tempMeasureList = new List<ElaserMeasure>();
				// Integer stride, e.g. 25 measures with maxMeasure 10 give stride 2 and keep
				// indices 0, 2, ..., 18. That is exactly maxMeasure measures, taken from the first
				// pr*maxMeasure entries.
				int pr = Convert.ToInt16(_measureList.Count / maxMeasure);

				// progressione
				for (int i = 0; i < (pr * maxMeasure); i += pr)
				{
					// Copies are made so the reduced list shares no objects with the old one.
					ElaserMeasure measure = new ElaserMeasure();
					measure.Angle = _measureList[i].Angle;
					measure.Diameter = _measureList[i].Diameter;
					measure.Eccentricity = _measureList[i].Eccentricity;
					measure.Position = _measureList[i].Position;
					tempMeasureList.Add(measure);
				}
				// ---------------------------------------------------------

				_measureList = tempMeasureList;
				// Keeps the string in step with the reduced list.
				_measurement = GetMeasurementFromList(tempMeasureList);
			}
		} // public void ReduceMeasure( int maxMeasure )

		/// <summary>
		/// Riassembla la stringa di memorizzazione delle misurazioni del tubo.
		/// </summary>
		/// <param name="temp">La collection delle misurazioni</param>
		private string GetMeasurementFromList(IList<ElaserMeasure> temp)
		{
	 	  string lsReturn = "";

	 	  foreach( ElaserMeasure em in temp )
	 	  {
		      lsReturn += "<" + em.Diameter + ";" +
											em.Eccentricity + ";" +
											em.Angle + ";" +
											em.Position + ">";
	 	  }
	 	  return lsReturn;
		}
	}
}
