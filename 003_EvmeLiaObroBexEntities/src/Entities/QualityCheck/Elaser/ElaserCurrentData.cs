namespace Evmelia.ObroBex.Entities.QualityCheck.Elaser
{
	using System;
	using System.ComponentModel;
	using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;

	/// <summary>
	/// Rappresenta i dati dell'ultima misurazione di un tubo
	/// </summary>
	public class ElaserCurrentData : BaseEntity
	{
		/// <summary>
		/// Holds only the identifying data of the latest measured tube, with no diameters. Datetime
		/// stays DateTime.MinValue until it is assigned.
		/// </summary>
		private DateTime _datetime = default(DateTime);
		/// <summary>
		/// String fields start as empty text, so readers never get null unless a setter stores
		/// null. Nothing here validates or trims the values.
		/// </summary>
		private string _po = "";
		private string _so = "";
		private string _soPos = "";
		private string _batch = "";
		private string _heat = "";
		private string _workcenter = "";

		/// <summary>
		/// Inizializza una nuova istanza della classe <see cref="ElaserCurrentData"/>.
		/// </summary>
		public ElaserCurrentData()
		{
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
		/// Batch del tubo.
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public string Batch
		{
			get { return _batch; }
			set { _batch = value; }
		}

		/// <summary>
		/// Heat del tubo
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public string Heat
		{
			get { return _heat; }
			set { _heat = value; }
		}

		/// <summary>
		/// Data e ora della misurazione del tubo
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public DateTime Datetime
		{
			get { return _datetime; }
			set { _datetime = value; }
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
		/// Posizione della commessa di vendita di appartenenza del tubo
		/// </summary>
		[Description( "" )]
		[Format( StringFormat = "" )]
		public string SoPos
		{
			get { return _soPos; }
			set { _soPos = value; }
		}
	}
}
