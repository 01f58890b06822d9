namespace Evmelia.ObroBex.Entities.QualityCheck.Elaser
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Modella un oggetto che memorizza tutti i dati relativi a una commessa di produzione.
	/// </summary>
	public class ElaserPoTube
	{
		/// <summary>
		/// Every tube in _tubes lands in exactly one of the three bucket lists below, and each
		/// range summarises its own bucket.
		/// </summary>
		private IList<ElaserTube> _tubes = new List<ElaserTube>();
		private IList<ElaserTube> _goodtube = new List<ElaserTube>();
		/// <summary>
		/// The constructor order is max, med, min, so this starts Max at -99999 and Min at 99999.
		/// The first tube in the bucket then replaces both bounds.
		/// </summary>
		private DiameterRange _goodtubeDiamRang = new DiameterRange(-99999, 0, 99999);
		private IList<ElaserTube> _notgoodtube = new List<ElaserTube>();
		private DiameterRange _notgoodtubeDiamRang = new DiameterRange(-99999, 0, 99999);
		private IList<ElaserTube> _notmesuretube = new List<ElaserTube>();
		private DiameterRange _notmesuretubeDiamRang = new DiameterRange(-99999, 0, 99999);
		private string _workcenter;
		private string _po;

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="ElaserPoTube"/>
		/// </summary>
		public ElaserPoTube()
		{
		}

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="ElaserPoTube"/> avendo cura di
		/// impostare i parametri elencati.
		/// </summary>
		/// <param name="order">La commessa di produzione</param>
		/// <param name="workstation">Il centro di lavoro di riferimento</param>
		/// <param name="tubes">l'elenco di tubi della commessa di produzione</param>
		public ElaserPoTube(string order, string workstation, IList<ElaserTube> tubes)
		{
			_po = order;
			_workcenter = workstation;
			// Field initializers have already created the bucket lists, so SetTubeList can clear
			// them here.
			SetTubeList(tubes);
		}

		/// <summary>
		/// Collection dei tubi della commessa di produzione.
		/// </summary>
		public IList<ElaserTube> Tubes
		{
			get { return _tubes; }
			// Assigning a list reclassifies the tubes. Adding to or removing from the returned
			// list does not, so call SetTubeList again after changing it.
			set { SetTubeList(value); }
		}

		/// <summary>
		/// Collection dei dati dei tubi buoni della commessa.
		/// </summary>
		public IList<ElaserTube> GoodTube
		{
			get { return _goodtube; }
			set { _goodtube = value; }
		}

		/// <summary>
		/// Collection dei dati dei tubi non buoni della commessa.
		/// </summary>
		public IList<ElaserTube> NotGoodTube
		{
			get { return _notgoodtube; }
			set { _notgoodtube = value; }
		}

		/// <summary>
		/// Collection dei dati dei tubi non misurati della commessa.
		/// </summary>
		public IList<ElaserTube> NotMesureTube
		{
			get { return _notmesuretube; }
			set { _notmesuretube = value; }
		}

		/// <summary>
		/// Range dei diametri dei tubi buoni della commessa.
		/// </summary>
		public DiameterRange GoodtubeDiamRang
		{
			get { return _goodtubeDiamRang; }
			set { _goodtubeDiamRang = value; }
		}

		/// <summary>
		/// Range dei diametri dei tubi non buoni della commessa.
		/// </summary>
		public DiameterRange NotgoodtubeDiamRang
		{
			get { return _notgoodtubeDiamRang; }
			set { _notgoodtubeDiamRang = value; }
		}

		/// <summary>
		/// Range dei diametri dei tubi non misurati della commessa.
		/// </summary>
		public DiameterRange NotmesuretubeDiamRang
		{
			get { return _notmesuretubeDiamRang; }
			set { _notmesuretubeDiamRang = value; }
		}

		/// <summary>
		/// Centro di lavoro
		/// </summary>
		public string Workcenter
		{
			get { return _workcenter; }
			set { _workcenter = value; }
		}

		/// <summary>
		/// Commessa di produzione
		/// </summary>
		public string Odp
		{
			get { return _po; }
			set { _po = value; }
		}

		/// <summary>
		/// Imposta la collection dei tubi della commessa di produzione.
		/// </summary>
		/// <param name="list">Collection dei tubi della commessa di produzione.</param>
		public void SetTubeList(IList<ElaserTube> list)
		{
			_tubes = list;

			// The existing list objects are cleared, not replaced, so a list obtained earlier from
			// GoodTube, NotGoodTube or NotMesureTube is emptied too.
			_goodtube.Clear();
			_notgoodtube.Clear();
			_notmesuretube.Clear();

			_goodtubeDiamRang = new DiameterRange(-99999, 0, 99999);
			_notgoodtubeDiamRang = new DiameterRange(-99999, 0, 99999);
			_notmesuretubeDiamRang = new DiameterRange(-99999, 0, 99999);

			// A null list throws NullReferenceException here. Every read of a tube's Issue,
			// DiameterMax, DiameterMin or DiameterMed rescans all of its measures.
			foreach (ElaserTube tube in _tubes)
			{
				// controllo che il tubo sia buono / non buono / non misurato
				if (tube.Issue == 1)
				{
					_goodtube.Add(tube);
					if (tube.DiameterMax > _goodtubeDiamRang.Max) {
						_goodtubeDiamRang.Max = tube.DiameterMax;
					}
					if (tube.DiameterMin < _goodtubeDiamRang.Min) {
						_goodtubeDiamRang.Min = tube.DiameterMin;
					}
					// Med holds the running sum until the division after the loop, e.g. means 50.0
					// and 50.2 give Med 50.1.
					_goodtubeDiamRang.Med += tube.DiameterMed;
				}
				else
				{
					// All three diameters are zero when the tube has no measures or only zero
					// diameters. Such a tube comes here only when Issue is not 1, and this
					// bucket's range always ends as 0, 0, 0.
					if (tube.DiameterMed == 0 && tube.DiameterMin == 0 && tube.DiameterMax == 0)
					{
						_notmesuretube.Add(tube);
						if (tube.DiameterMax > _notmesuretubeDiamRang.Max) {
							_notmesuretubeDiamRang.Max = tube.DiameterMax;
						}
						if (tube.DiameterMin < _notmesuretubeDiamRang.Min) {
							_notmesuretubeDiamRang.Min = tube.DiameterMin;
						}
						_notmesuretubeDiamRang.Med += tube.DiameterMed;
					}
					else
					{
						_notgoodtube.Add(tube);
						if (tube.DiameterMax > _notgoodtubeDiamRang.Max) {
							_notgoodtubeDiamRang.Max = tube.DiameterMax;
						}
						if (tube.DiameterMin < _notgoodtubeDiamRang.Min) {
							_notgoodtubeDiamRang.Min = tube.DiameterMin;
						}
						_notgoodtubeDiamRang.Med += tube.DiameterMed;
					}
				}
			}
			// An empty bucket gets 0, 0, 0. Otherwise the ±99999 starting values would stay, and
			// Med would become 0/0, which is NaN.
			if (_goodtube.Count == 0)
				_goodtubeDiamRang = new DiameterRange(0,0,0);
			else
				_goodtubeDiamRang.Med = _goodtubeDiamRang.Med / _goodtube.Count;

			if (_notmesuretube.Count == 0)
				_notmesuretubeDiamRang = new DiameterRange(0,0,0);
			else
				_notmesuretubeDiamRang.Med = _notmesuretubeDiamRang.Med / _notmesuretube.Count;

			if (_notgoodtube.Count == 0)
				_notgoodtubeDiamRang = new DiameterRange(0,0,0);
			else
				_notgoodtubeDiamRang.Med = _notgoodtubeDiamRang.Med / _notgoodtube.Count;
		} // public void SetTubeList( IList<ElaserTube> list )
	}
}
