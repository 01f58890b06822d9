/*
 * A single roll blade, stored with its own Id, the roll and toolset it belongs to, position
 * strings, nullable dimensions, insertion date and status, each property tagged with its BLD
 * column constant. Blades are created from a BladeStock entry, which fills the shared fields and
 * sets status InUse. Id stays empty until GenerateId builds it from a counter and the roll id.
 * Identity is the Id alone. The Ground properties add grinding totals, exposed through virtual
 * read-only members, to the base dimensions.
 */
using System;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Base.Application;
using Evmelia.ObroBex.Entities.Language;
using Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
	[Serializable]
	public class RollBlade : BaseEntity
	{
		#region Attributi

		private const string DECIMAL_SEPARATOR = ".";

		//BLD_ID
		public const string COLUMN_NAME_ID = "BLD_ID";
		private String _id;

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

		//BLD_INS_DATE
		public const string COLUMN_NAME_INS_DATE = "BLD_INS_DATE";
		private DateTime _insDate;

		//BLD_STATUS
		public const string COLUMN_NAME_STATUS = "BLD_STATUS";
		private RollStatusEnum _status;

		//BLD_STATUS_DATE
		public const string COLUMN_NAME_STATUS_DATE = "BLD_STATUS_DATE";
		private DateTime _statusDate;

		/// <summary>
		/// These three are exposed only through virtual read-only properties, and this class only
		/// ever sets them to null. Any values must come from derived types, through the protected
		/// fields or overrides.
		/// </summary>
		protected ToolsetRoll _toolsetRoll;
		protected decimal? _totalGrind;
		protected decimal? _totalThicknessGrind;

		#endregion		

		#region Costruttori

		/// <summary>
		/// Every constructor marks the blade Added and stamps both dates with the local clock
		/// before any copying; Id starts empty.
		/// </summary>
		public RollBlade()
		{
			_id = String.Empty;
			_rollId = String.Empty;
			_toolset = String.Empty;
			_workcenter = String.Empty;
			_series = new decimal(0.0);
			_externalDiameter = new Decimal(0);
			_startingDegreeDiameter = new Decimal(0);
			_degree = new Decimal(0);
			_thickness = new Decimal(0);
			_holeDiameter = new Decimal(0);
			_insDate = DateTime.Now;
			_statusDate = DateTime.Now;
			_totalGrind = default(Decimal?);
			_totalThicknessGrind = default(Decimal?);
			EntityStatus = EntityStateType.Added;
		}

		/// <summary>
		/// Copy constructor used by CreateClone. It copies every column field, including Id, status
		/// and dates. ToolsetRoll and both grinding totals stay null, and the copy is marked Added
		/// whatever the source's state.
		/// </summary>
		public RollBlade(RollBlade entity)
		{
			_id = String.Empty;
			_rollId = String.Empty;
			_toolset = String.Empty;
			_workcenter = String.Empty;
			_series = new decimal(0.0);
			_externalDiameter = new decimal(0);
			_startingDegreeDiameter = new Decimal(0);
			_degree = new Decimal(0);
			_thickness = new Decimal(0);
			_holeDiameter = new Decimal(0);
			_insDate = DateTime.Now;
			_statusDate = DateTime.Now;
			_totalGrind = default(Decimal?);
			_totalThicknessGrind = default(Decimal?);
			EntityStatus = EntityStateType.Added;
			_id = entity.Id;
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
			_insDate = entity.InsDate;
			_status = entity.Status;
			_statusDate = entity.StatusDate;
		}

		/// <summary>
		/// Creates a new in-use blade from a stock entry. InsDate comes from ServerDateTime rather
		/// than the local clock, and StatusDate equals it. Id stays empty, so GenerateId must run
		/// before the blade has a distinct identity.
		/// </summary>
		public RollBlade(BladeStock entity)
		{
			_id = String.Empty;
			_rollId = String.Empty;
			_toolset = String.Empty;
			_workcenter = String.Empty;
			_series = new decimal(0.0);
			_externalDiameter = new decimal(0);
			_startingDegreeDiameter = new Decimal(0);
			_degree = new Decimal(0);
			_thickness = new Decimal(0);
			_holeDiameter = new Decimal(0);
			_insDate = DateTime.Now;
			_statusDate = DateTime.Now;
			_totalGrind = default(Decimal?);
			_totalThicknessGrind = default(Decimal?);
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
			_insDate = ServerDateTime.Now;
			_status = new RollStatusEnum(RollStatus.InUse);
			_statusDate = _insDate;
		}

		#endregion Costruttori

		#region Overrides

		public override BaseEntity CreateClone()
		{
			return new RollBlade(this);
		}

		public override bool Equals(Object obj)
		{
			// Equality uses Id only. Two blades not yet given an Id by GenerateId both have an
			// empty Id and compare equal.
			if (obj != null && obj is RollBlade)
			{
				return Id == ((RollBlade)obj).Id;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Matches Equals by hashing Id alone; a null Id makes this throw.
			return Id.GetHashCode();
		}

		public override bool Compare(BaseEntity match)
		{
			return Equals(match);
		}

		#endregion Overrides

		#region Properties

		[FillerProperty(COLUMN_NAME_ID)]
		public String Id
		{
			get { return _id; }
			set { _id = value; }
		}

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
				// Reads are rounded to one decimal with halves to even: a stored 7.25 reads as 7.2
				// and 7.26 as 7.3. The constructors that copy from another entity store this
				// rounded value.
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

		[FillerProperty(COLUMN_NAME_INS_DATE)]
		public DateTime InsDate
		{
			get { return _insDate; }
			set { _insDate = value; }
		}

		[FillerProperty(COLUMN_NAME_STATUS, "Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums.RollStatusEnum, Evmelia.ObroBex.Entities, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "DbTRollStatusEnum", true)]
		public RollStatusEnum Status
		{
			get { return _status; }
			set { _status = value; }
		}

		[FillerProperty(COLUMN_NAME_STATUS_DATE)]
		public DateTime StatusDate
		{
			get { return _statusDate; }
			set { _statusDate = value; }
		}

		public virtual ToolsetRoll ToolsetRoll
		{
			get { return _toolsetRoll; }
		}

		public virtual decimal? TotalGrind
		{
			get { return _totalGrind; }
		}

		public virtual decimal? TotalThicknessGrind
		{
			get { return _totalThicknessGrind; }
		}

		public decimal ExternalDiameterGround
		{
			get
			{
				// Zero when no external diameter is known. Otherwise it is the diameter plus
				// TotalGrind, with a missing total counted as zero: 300 and 2.5 give 302.5, while
				// 300 and null give 300.
				return (!ExternalDiameter.HasValue) ? Decimal.Zero :
					(Convert.ToDecimal(ExternalDiameter) + ((!TotalGrind.HasValue) ? Decimal.Zero : 
					Convert.ToDecimal(TotalGrind)));
			}
		}

		public decimal StartingDegreeDiameterGround
		{
			get
			{
				// Same rule as ExternalDiameterGround, applied to StartingDegreeDiameter and also
				// adding TotalGrind.
				return (!StartingDegreeDiameter.HasValue) ? Decimal.Zero :
					(Convert.ToDecimal(StartingDegreeDiameter) + ((!TotalGrind.HasValue) ? Decimal.Zero : 
					Convert.ToDecimal(TotalGrind)));
			}
		}

		public decimal ThicknessGround
		{
			get
			{
				// Adds the thickness total rather than TotalGrind. A thickness of 20 with
				// TotalThicknessGrind 0.4 gives 20.4, and a missing thickness gives zero whatever
				// the total.
				return (!Thickness.HasValue) ? Decimal.Zero :
					(Convert.ToDecimal(Thickness) + ((!TotalThicknessGrind.HasValue) ? Decimal.Zero : 
					Convert.ToDecimal(TotalThicknessGrind)));
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Builds Id as the counter, a hyphen, then the roll id: counter 17 on roll R100 gives
		/// 17-R100. The roll id is checked first. Each missing part raises a plain Exception with a
		/// translated message, and _id is left unchanged.
		/// </summary>
		public void GenerateId(string newCounter)
		{
			if (string.IsNullOrEmpty(_rollId))
				throw new Exception(QuickTranslator.Translate("CREATE_BLADE_ID_ERROR_MISS_ROLL_ID"));

			if (string.IsNullOrEmpty(newCounter))
				throw new Exception(QuickTranslator.Translate("CREATE_BLADE_ID_ERROR_MISS_NEW_COUNTER"));

			_id = newCounter + "-" + _rollId;
		}

		#endregion
	}
}
