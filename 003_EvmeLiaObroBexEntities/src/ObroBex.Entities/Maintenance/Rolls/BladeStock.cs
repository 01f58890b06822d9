/*
 * Blade stock record keyed by roll id and toolset, holding workcenter, series, position strings,
 * nullable dimensions and a stock count, each tagged with the column-name constant declared above
 * it. It converts to and from RollBlade: the RollBlade constructor here copies a blade's shared
 * fields into a new stock entry marked Added, and RollBlade has the matching constructor in the
 * other direction. Equality, hashing and Compare use RollId and Toolset only, so two stock rows
 * for the same roll and toolset count as one entity whatever their dimensions or stock.
 */
using System;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Base.Application;
using Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
	[Serializable]
	public class BladeStock : BaseEntity
	{
		#region Attributi e Constanti

		private const string DECIMAL_SEPARATOR = ".";

		/// <summary>
		/// Blades belonging to this stock entry. No constructor here sets it, so it stays null
		/// until assigned through Blades, and clones do not carry it.
		/// </summary>
		protected EntityCollection<RollBlade> _blades;

		//BLD_EX_ROLL_ID
		public const string COLUMN_NAME_ROLL_ID = "BLD_EX_ROLL_ID";
		private String _rollId;

		//BLD_EX_TOLLSET
		public const string COLUMN_NAME_TOOLSET = "BLD_EX_TOLLSET";
		private String _toolset;

		//BLD_WORKCENTER
		public const string COLUMN_NAME_WORKCENTER = "BLD_WORKCENTER";
		private String _workcenter;

		//BLD_SERIES
		public const string COLUMN_NAME_SERIES = "BLD_SERIES";
		private Decimal _series;

		//BLD_SECTION
		public const string COLUMN_NAME_SECTION = "BLD_SECTION";
		private String _section;

		//BLD_LOCATION
		public const string COLUMN_NAME_LOCATION = "BLD_LOCATION";
		private String _location;

		//BLD_VERTICAL_POSITION
		public const string COLUMN_NAME_VERTICAL_POSITION = "BLD_VERTICAL_POSITION";
		private String _verticalPosition;

		//BLD_HORIZONTAL_POSITION
		public const string COLUMN_NAME_HORIZONTAL_POSITION = "BLD_HORIZONTAL_POSITION";
		private String _horizontalPosition;

		//BLD_EXTERNAL_DIAMETER
		public const string COLUMN_NAME_EXTERNAL_DIAMETER = "BLD_EXTERNAL_DIAMETER";
		private Decimal? _externalDiameter;

		//BLD_STARTING_DEGREE_DIAMETER
		public const string COLUMN_NAME_STARTING_DEGREE_DIAMETER = "BLD_STARTING_DEGREE_DIAMETER";
		private Decimal? _startingDegreeDiameter;

		//BLD_DEGREE
		public const string COLUMN_NAME_DEGREE = "BLD_DEGREE";
		private Decimal? _degree;

		//BLD_THICKNESS
		public const string COLUMN_NAME_THICKNESS = "BLD_THICKNESS";
		private Decimal? _thickness;

		//BLD_HOLE_DIAMETER
		public const string COLUMN_HOLE_DIAMETER = "BLD_HOLE_DIAMETER";
		private Decimal? _holeDiameter;

		//BLD_STOCK
		public const string COLUMN_NAME_STOCK = "BLD_STOCK";
		/// <summary>
		/// Unsigned, so a stock count can never be stored below zero.
		/// </summary>
		private uint _stock;

		#endregion Attributi e Constanti

		#region Costruttori

		/// <summary>
		/// String keys start empty rather than null so that Equals and GetHashCode work on a fresh
		/// entity. Section, Location and the two position strings stay null.
		/// </summary>
		public BladeStock()
		{
			_rollId = String.Empty;
			_toolset = String.Empty;
			_workcenter = String.Empty;
			_series = new Decimal(0);
			_externalDiameter = new Decimal(0);
			_startingDegreeDiameter = new Decimal(0);
			_degree = new Decimal(0);
			_thickness = new Decimal(0);
			_holeDiameter = new Decimal(0);
			_stock = 0;
		}

		/// <summary>
		/// Copy constructor used by CreateClone. The defaults are overwritten by the source's
		/// values, Series arrives already rounded to one decimal through its getter, and Blades is
		/// not copied.
		/// </summary>
		public BladeStock(BladeStock entity)
		{
			_rollId = String.Empty;
			_toolset = String.Empty;
			_workcenter = String.Empty;
			_series = new Decimal(0);
			_externalDiameter = new Decimal(0);
			_startingDegreeDiameter = new Decimal(0);
			_degree = new Decimal(0);
			_thickness = new Decimal(0);
			_holeDiameter = new Decimal(0);
			_stock = 0;
			_rollId = entity.RollId;
			_toolset = entity.Toolset;
			_workcenter = entity.Workcenter;
			_series = entity.Series;
			_section = entity.Section;
			_location = entity.Location;
			_verticalPosition = entity.VerticalPosition;
			_horizontalPosition = entity.HorizontalPosition;
			_externalDiameter = entity.ExternalDiameter;
			_startingDegreeDiameter = entity.StartingDegreeDiameter;
			_degree = entity.Degree;
			_thickness = entity.Thickness;
			_holeDiameter = entity.HoleDiameter;
			_stock = entity.Stock;
		}

		/// <summary>
		/// Builds a new stock entry from a blade, marked Added. Stock is not taken from the blade
		/// and stays 0.
		/// </summary>
		public BladeStock(RollBlade entity)
		{
			_rollId = String.Empty;
			_toolset = String.Empty;
			_workcenter = String.Empty;
			_series = new Decimal(0);
			_externalDiameter = new Decimal(0);
			_startingDegreeDiameter = new Decimal(0);
			_degree = new Decimal(0);
			_thickness = new Decimal(0);
			_holeDiameter = new Decimal(0);
			_stock = 0;
			EntityStatus = EntityStateType.Added;
			_rollId = entity.RollId;
			_toolset = entity.Toolset;
			_workcenter = entity.Workcenter;
			_series = entity.Series;
			_section = entity.Section;
			_location = entity.Location;
			_verticalPosition = entity.VerticalPosition;
			_horizontalPosition = entity.HorizontalPosition;
			_externalDiameter = entity.ExternalDiameter;
			_startingDegreeDiameter = entity.StartingDegreeDiameter;
			_degree = entity.Degree;
			_thickness = entity.Thickness;
			_holeDiameter = entity.HoleDiameter;
		}

		#endregion Costruttori

		#region Overrides

		public override BaseEntity CreateClone()
		{
			return new BladeStock(this);
		}

		public override bool Equals(Object obj)
		{
			// Only RollId and Toolset decide equality, using ordinal string comparison.
			if (obj != null && obj is BladeStock)
			{
				return RollId == ((BladeStock)obj).RollId && Toolset == ((BladeStock)obj).Toolset;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// FNV-style mix of RollId and Toolset, the same fields Equals compares, so equal
			// entities hash alike. Both must be non-null, since GetHashCode is called on each
			// directly.
			int hash = unchecked((int)2166136261);
			hash = (hash * 16777619) ^ RollId.GetHashCode();
			hash = (hash * 16777619) ^ Toolset.GetHashCode();
			return hash;
		}

		public override bool Compare(BaseEntity match)
		{
			return Equals(match);
		}

		#endregion Overrides

		#region Properties

		/// <summary>
		/// Backed by a protected field, so derived types can also fill it directly.
		/// </summary>
		public virtual EntityCollection<RollBlade> Blades
		{
			get { return _blades; }
			set { _blades = value; }
		}

		/// <summary>
		/// RollId together with Toolset is the identity used by Equals and GetHashCode.
		/// </summary>
		[FillerProperty(COLUMN_NAME_ROLL_ID)]
		public String RollId
		{
			get { return _rollId; }
			set { _rollId = value; }
		}

		[FillerProperty(COLUMN_NAME_TOOLSET)]
		public String Toolset
		{
			get { return _toolset; }
			set { _toolset = value; }
		}

		[FillerProperty(COLUMN_NAME_WORKCENTER)]
		public String Workcenter
		{
			get { return _workcenter; }
			set { _workcenter = value; }
		}

		[FillerProperty(COLUMN_NAME_SERIES)]
		public Decimal Series
		{
			get
			{
				// Only the read is rounded to one decimal; the stored value keeps full precision.
				// Math.Round by default rounds halves to even: 12.34 reads as 12.3, 12.35 as 12.4
				// and 12.25 as 12.2.
				return Math.Round(_series, 1);
			}

			set { _series = value; }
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

		[FillerProperty(COLUMN_NAME_VERTICAL_POSITION)]
		public String VerticalPosition
		{
			get { return _verticalPosition; }
			set { _verticalPosition = value; }
		}

		[FillerProperty(COLUMN_NAME_HORIZONTAL_POSITION)]
		public String HorizontalPosition
		{
			get { return _horizontalPosition; }
			set { _horizontalPosition = value; }
		}

		[FillerProperty(COLUMN_NAME_EXTERNAL_DIAMETER)]
		public Decimal? ExternalDiameter
		{
			get { return _externalDiameter; }
			set { _externalDiameter = value; }
		}

		[FillerProperty(COLUMN_NAME_STARTING_DEGREE_DIAMETER)]
		public Decimal? StartingDegreeDiameter
		{
			get { return _startingDegreeDiameter; }
			set { _startingDegreeDiameter = value; }
		}

		[FillerProperty(COLUMN_NAME_DEGREE)]
		public Decimal? Degree
		{
			get { return _degree; }
			set
			{
				_degree = value;
			}
		}

		[FillerProperty(COLUMN_NAME_THICKNESS)]
		public Decimal? Thickness
		{
			get { return _thickness; }
			set { _thickness = value; }
		}

		[FillerProperty(COLUMN_HOLE_DIAMETER)]
		public Decimal? HoleDiameter
		{
			get { return _holeDiameter; }
			set { _holeDiameter = value; }
		}

		[FillerProperty(COLUMN_NAME_STOCK)]
		public uint Stock
		{
			get { return _stock; }
			set { _stock = value; }
		}

		#endregion Properties
	}
}
