/*
 * Downhill rate entry for a workcenter, section and location, with each property tagged by its RDW
 * column constant. Those three strings form the identity used by Equals and GetHashCode.
 * DownhillRate is data only, so entries that differ only in rate are equal, and CreateClone
 * returns a copy of all four fields.
 */
using System;
using Evmelia.ObroBex.Entities.Base.Application;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
	[Serializable]
	public class Downhill : BaseEntity
	{
		#region Attributi e Constanti

		private const string DECIMAL_SEPARATOR = ".";

		//RDW_WORKCENTER
		public const string COLUMN_NAME_WORKCENTER = "RDW_WORKCENTER";
		/// <summary>
		/// Workcenter starts empty while Section and Location start null; both Equals and
		/// GetHashCode handle the nulls.
		/// </summary>
		private String _workcenter = String.Empty;
				
		//RDW_SECTION
		public const string COLUMN_NAME_SECTION = "RDW_SECTION";
		private String _section;

		//RDW_LOCATION
		public const string COLUMN_NAME_LOCATION = "RDW_LOCATION";
		private String _location;

		//RDW_DOWNHILL
		public const string COLUMN_NAME_DOWNHILL = "RDW_DOWNHILL";
		private Decimal _downhill = Decimal.Zero;


		#endregion Attributi e Constanti

		#region Costruttori

		public Downhill()
		{
		}

		public Downhill(Downhill entity)
		{
			_workcenter = entity.Workcenter;
			_section = entity.Section;
			_location = entity.Location;
			_downhill = entity.DownhillRate;
		}

		#endregion Costruttori

		#region Overrides

		public override BaseEntity CreateClone()
		{
			return new Downhill(this);
		}

		public override bool Equals(Object obj)
		{
			// Ordinal comparison of the three key fields. Two entries whose Section or Location
			// are both null match each other.
			if (obj != null && obj is Downhill && ((Downhill)obj).Workcenter == _workcenter &&
				((Downhill)obj).Section == _section && ((Downhill)obj).Location == _location)
				return true;

			return false;
		}

		public override int GetHashCode()
		{
			int hash = unchecked((int) 2166136261);
			// Null fields contribute 0, so partly filled entries can still be hashed. The mix uses
			// the same fields as Equals.
			hash = (hash*16777619) ^ (Workcenter == null ? 0 : Workcenter.GetHashCode());
			hash = (hash*16777619) ^ (Section == null ? 0 : Section.GetHashCode());
			hash = (hash*16777619) ^ (Location == null ? 0 : Location.GetHashCode());
			return hash;
		}


		#endregion Overrides

		#region Properties

		[FillerProperty(COLUMN_NAME_WORKCENTER)]
		public String Workcenter
		{
			get { return _workcenter; }
			set { _workcenter = value; }
		}

		[FillerProperty(COLUMN_NAME_SECTION)]
		public String Section
		{
			get { return _section; }
			set { _section = value; }
		}

		[FillerProperty(COLUMN_NAME_LOCATION)]
		public String Location
		{
			get { return _location; }
			set { _location = value; }
		}

		[FillerProperty(COLUMN_NAME_DOWNHILL)]
		public Decimal DownhillRate
		{
			get { return _downhill; }
			set { _downhill = value; }
		}

		#endregion Properties
	}
}
