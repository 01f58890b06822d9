/*
 * Defines a roll entity: a flat set of dimension, position, status and production fields that a
 * column-name-driven filler populates through the FillerProperty attributes on each property.
 * Rolls can be copied field by field, cloned, compared by Id, and round-tripped through
 * ISerializable using a fixed set of string keys that the serialization constructor and
 * GetObjectData must keep in step. GenerateId builds a string key from the dimensions, using one
 * layout for blades and another for every other roll type. Child rolls and the ground thickness
 * total are held in protected fields that only subclasses or the copy constructor fill.
 */
using System;
using System.Text;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using System.Globalization;
using Evmelia.ObroBex.Entities.Maintenance;
using Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums;
using Evmelia.ObroBex.Entities.Base.Application;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    [Serializable]
    public class Roll : BaseEntity, ISerializable
    {
        #region Constants
        /// <summary>
        /// Used to build a NumberFormatInfo in GenerateId, so generated ids keep "." as the decimal
        /// separator whatever the current culture is.
        /// </summary>
        private const string DECIMAL_SEPARATOR = ".";
        #endregion
        #region Constants of column names in db
        /// <summary>
        /// These column names are the keys passed to the FillerProperty attributes below; renaming
        /// one changes which result column feeds the matching property.
        /// </summary>
        public const string COLUMN_NAME_ID = "ROL_ID";
        public const string COLUMN_NAME_ID_FATHER = "ROL_ID_FATHER";
        public const string COLUMN_NAME_DESCRIPTION = "ROL_DESCRIPTION";
        public const string COLUMN_NAME_WORKCENTER = "ROL_WORKCENTER";
        public const string COLUMN_NAME_SERIES = "ROL_SERIES";
        /// <summary>
        /// Despite its column name, this column feeds IdSerie, the same value GenerateId falls back
        /// to when it is given no toolset id.
        /// </summary>
        public const string COLUMN_NAME_ID_SERIE = "ROL_EX_TOOLSET_ID";
        public const string COLUMN_NAME_SECTION = "ROL_SECTION";
        /// <summary>
        /// Unlike the string fields in the private region, _section, _location and the two position
        /// fields have no initializer, so they start as null rather than String.Empty.
        /// </summary>
        private string _section;
        public const string COLUMN_NAME_LOCATION = "ROL_LOCATION";
        private string _location;
        public const string COLUMN_NAME_VERTICAL_POSITION = "ROL_VERTICAL_POSITION";
        private string _verticalPosition;
        public const string COLUMN_NAME_HORIZONTAL_POSITION = "ROL_HORIZONTAL_POSITION";
        private string _horizontalPosition;
        public const string COLUMN_NAME_THICKNESS_MIN = "ROL_THICKNESS_MIN";
        public const string COLUMN_NAME_THICKNESS_MAX = "ROL_THICKNESS_MAX";
        public const string COLUMN_NAME_COUNT = "ROL_COUNT";
        public const string COLUMN_NAME_RADIUS = "ROL_RADIUS";
        public const string COLUMN_NAME_STATUS = "ROL_STATUS";
        private RollStatusEnum _status;
        public const string COLUMN_NAME_THICKNESS = "ROL_THICKNESS";
        public const string COLUMN_NAME_EXTERNAL_DIAMETER = "ROL_EXTERNAL_DIAMETER";
        public const string COLUMN_NAME_GROVE_DIAMETER = "ROL_GROVE_DIAMETER";
        public const string COLUMN_NAME_MINIMUM_DIAMETER = "ROL_MINIMUM_DIAMETER";
        public const string COLUMN_NAME_ECCENTRICITY = "ROL_ECCENTRICITY";
        public const string COLUMN_NAME_STARTING_DEGREE_DIAMETER = "ROL_STARTING_DEGREE_DIAMETER";
        public const string COLUMN_NAME_DEGREE = "ROL_DEGREE";
        public const string COLUMN_HOLE_DIAMETER = "ROL_HOLE_DIAMETER";
        public const string COLUMN_NAME_EXTERNAL_CODE = "ROL_EXTERNAL_CODE";
        public const string COLUMN_NAME_INS_DATE = "ROL_INS_DATE";
        public const string COLUMN_NAME_STATUS_DATE = "ROL_STATUS_DATE";
        public const string COLUMN_NAME_TYPE = "ROL_TYPE";
        private RollTypeEnum _type;
        public const string COLUMN_TON_PROD_LIMIT = "ROL_TON_PROD_LIMIT";
        public const string COLUMN_TON_PROD_REAL = "ROL_TON_PROD_REAL";
        #endregion
        #region Protected and Private fields
        /// <summary>
        /// Only the copy constructor assigns this in this class; it stays null otherwise unless a
        /// subclass sets it, and ChildRolls returns it as is.
        /// </summary>
        protected EntityCollection<Roll> _childRolls;
        private string _id = String.Empty;
        private string _oldId = String.Empty;
        private string _idFather = String.Empty;
        private string _description = String.Empty;
        private string _workcenter = String.Empty;
        private decimal _series = default(decimal);
        private string _idSerie = String.Empty;
        private decimal _thicknessMin = default(decimal);
        private decimal _thicknessMax = default(decimal);
        private short _count = 0;
        private decimal _radius = default(decimal);
        private decimal _thickness = default(decimal);
        private decimal _externalDiameter = default(decimal);
        private decimal _groveDiameter = default(decimal);
        private decimal _minimumDiameter = default(decimal);
        private decimal _eccentricity = default(decimal);
        private decimal _startingDegreeDiameter = default(decimal);
        private decimal _degree = default(decimal);
        private decimal _holeDiameter = default(decimal);
        private string _externalCode = String.Empty;
        /// <summary>
        /// Both dates default to the local time at which the object was constructed, so a new roll
        /// has non-default dates before any fill happens.
        /// </summary>
        private DateTime _insDate = DateTime.Now;
        private DateTime _statusDate = DateTime.Now;
        /// <summary>
        /// Null means no grind total is known; ThicknessGround treats null as zero.
        /// </summary>
        protected decimal? _totalThicknessGrind = null;
        private decimal _tonProdLimit = default(decimal);
        private decimal _tonProdReal = default(decimal);
        #endregion
        #region Getters and Setters

        /// <summary>
        /// Id and OldId carry the same column name, so both are tied to the same result column.
        /// </summary>
        [FillerProperty(COLUMN_NAME_ID)]
        public string Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        [FillerProperty(COLUMN_NAME_ID)]
        public string OldId
        {
            get
            {
                return _oldId;
            }
            set
            {
                _oldId = value;
            }
        }

        [FillerProperty(COLUMN_NAME_ID_FATHER)]
        public string IdFather
        {
            get
            {
                return _idFather;
            }
            set
            {
                _idFather = value;
            }
        }

        [FillerProperty(COLUMN_NAME_DESCRIPTION)]
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        [FillerProperty(COLUMN_NAME_WORKCENTER)]
        public string Workcenter
        {
            get
            {
                return _workcenter;
            }
            set
            {
                _workcenter = value;
            }
        }

        [FillerProperty(COLUMN_NAME_SERIES)]
        public decimal Series
        {
            get
            {
                // The getter rounds to one decimal with Math.Round's default midpoint rule (to
                // even), so a stored 2.25 reads as 2.2 and 2.35 as 2.4; the copy constructor and
                // GetObjectData read through this getter, so copies and serialized data carry the
                // rounded value.
                return Math.Round(_series, 1);
            }
            set
            {
                _series = value;
            }
        }

        [FillerProperty(COLUMN_NAME_ID_SERIE)]
        public string IdSerie
        {
            get
            {
                return _idSerie;
            }
            set
            {
                _idSerie = value;
            }
        }

        [FillerProperty(COLUMN_NAME_SECTION)]
        public string Section
        {
            get
            {
                return _section;
            }
            set
            {
                _section = value;
            }
        }

        [FillerProperty(COLUMN_NAME_LOCATION)]
        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
            }
        }

        [FillerProperty(COLUMN_NAME_VERTICAL_POSITION)]
        public string VerticalPosition
        {
            get
            {
                return _verticalPosition;
            }
            set
            {
                _verticalPosition = value;
            }
        }

        [FillerProperty(COLUMN_NAME_HORIZONTAL_POSITION)]
        public string HorizontalPosition
        {
            get
            {
                return _horizontalPosition;
            }
            set
            {
                _horizontalPosition = value;
            }
        }

        public string VHPosition
        {
            get
            {
                // Reads the fields directly; a null position concatenates as empty text, so a
                // vertical position "A" with a null horizontal one gives "A / ".
                return _verticalPosition + " / " + _horizontalPosition;
            }
        }

        [FillerProperty(COLUMN_NAME_THICKNESS_MIN)]
        public decimal ThicknessMin
        {
            get
            {
                return _thicknessMin;
            }
            set
            {
                _thicknessMin = value;
            }
        }

        [FillerProperty(COLUMN_NAME_THICKNESS_MAX)]
        public decimal ThicknessMax
        {
            get
            {
                return _thicknessMax;
            }
            set
            {
                _thicknessMax = value;
            }
        }

        [FillerProperty(COLUMN_NAME_COUNT)]
        public short Count
        {
            get
            {
                return _count;
            }
            set
            {
                _count = value;
            }
        }

        [FillerProperty(COLUMN_NAME_RADIUS)]
        public decimal Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                _radius = value;
            }
        }

        /// <summary>
        /// Besides the column name, the attribute carries the assembly-qualified enum type, a
        /// converter name and a flag that the filler uses for this column.
        /// </summary>
        [FillerProperty(COLUMN_NAME_STATUS, "Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums.RollStatusEnum, Evmelia.ObroBex.Entities, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "DbTRollStatusEnum", true)]
        public RollStatusEnum Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        [FillerProperty(COLUMN_NAME_THICKNESS)]
        public decimal Thickness
        {
            get
            {
                return _thickness;
            }
            set
            {
                _thickness = value;
            }
        }

        [FillerProperty(COLUMN_NAME_EXTERNAL_DIAMETER)]
        public decimal ExternalDiameter
        {
            get
            {
                return _externalDiameter;
            }
            set
            {
                _externalDiameter = value;
            }
        }

        [FillerProperty(COLUMN_NAME_GROVE_DIAMETER)]
        public decimal GroveDiameter
        {
            get
            {
                return _groveDiameter;
            }
            set
            {
                _groveDiameter = value;
            }
        }

        [FillerProperty(COLUMN_NAME_MINIMUM_DIAMETER)]
        public virtual decimal MinimumDiameter
        {
            get
            {
                return _minimumDiameter;
            }
            set
            {
                _minimumDiameter = value;
            }
        }

        [FillerProperty(COLUMN_NAME_ECCENTRICITY)]
        public virtual decimal Eccentricity
        {
            get
            {
                return _eccentricity;
            }
            set
            {
                _eccentricity = value;
            }
        }

        [FillerProperty(COLUMN_NAME_STARTING_DEGREE_DIAMETER)]
        public decimal StartingDegreeDiameter
        {
            get
            {
                return _startingDegreeDiameter;
            }
            set
            {
                _startingDegreeDiameter = value;
            }
        }

        [FillerProperty(COLUMN_NAME_DEGREE)]
        public decimal Degree
        {
            get
            {
                return _degree;
            }
            set
            {
                _degree = value;
            }
        }

        [FillerProperty(COLUMN_HOLE_DIAMETER)]
        public decimal HoleDiameter
        {
            get
            {
                return _holeDiameter;
            }
            set
            {
                _holeDiameter = value;
            }
        }

        [FillerProperty(COLUMN_NAME_EXTERNAL_CODE)]
        public string ExternalCode
        {
            get
            {
                return _externalCode;
            }
            set
            {
                _externalCode = value;
            }
        }

        [FillerProperty(COLUMN_NAME_INS_DATE)]
        public DateTime InsDate
        {
            get
            {
                return _insDate;
            }
            set
            {
                _insDate = value;
            }
        }

        [FillerProperty(COLUMN_NAME_STATUS_DATE)]
        public DateTime StatusDate
        {
            get
            {
                return _statusDate;
            }
            set
            {
                _statusDate = value;
            }
        }

        /// <summary>
        /// Configured like Status, with its own enum type name and converter name; GenerateId
        /// branches on the value held here.
        /// </summary>
        [FillerProperty(COLUMN_NAME_TYPE, "Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums.RollTypeEnum, Evmelia.ObroBex.Entities, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "DbToRollTypeEnum", true)]
        public RollTypeEnum Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
        #endregion
        #region Constructors
        public Roll()
            : base()
        {
        }
        /// <summary>
        /// Copies every persisted field from the source, mixing property reads and direct field
        /// reads; _totalThicknessGrind is not copied, so the new roll starts with it null. The base
        /// class parameterless constructor runs implicitly.
        /// </summary>
        public Roll(Roll entity)
        {
            this._id = entity.Id;
            this._oldId = entity.OldId;
            this._idFather = entity._idFather;
            this._description = entity.Description;
            this._workcenter = entity.Workcenter;
            this._series = entity.Series;
            this._section = entity.Section;
            this._location = entity.Location;
            this._verticalPosition = entity.VerticalPosition;
            this._horizontalPosition = entity.HorizontalPosition;
            this._thicknessMin = entity.ThicknessMin;
            this._thicknessMax = entity.ThicknessMax;
            this._count = entity.Count;
            this._radius = entity.Radius;
            this._status = entity.Status;
            this._type = entity.Type;
            this._thickness = entity.Thickness;
            this._externalDiameter = entity.ExternalDiameter;
            this._groveDiameter = entity.GroveDiameter;
            this._insDate = entity.InsDate;
            this._statusDate = entity.StatusDate;
            this._startingDegreeDiameter = entity.StartingDegreeDiameter;
            this._degree = entity.Degree;
            this._holeDiameter = entity.HoleDiameter;
            this._idSerie = entity._idSerie;
            this._minimumDiameter = entity._minimumDiameter;
            this._eccentricity = entity._eccentricity;
            this._externalCode = entity._externalCode;
            this._tonProdLimit = entity._tonProdLimit;
            this._tonProdReal = entity._tonProdReal;
            // The source's ChildRolls getter is used, so a subclass override decides what gets
            // copied; a new collection object is created, so adding to or removing from one roll's
            // collection does not touch the other's.
            if (entity.ChildRolls != null)
            {
                _childRolls = new EntityCollection<Roll>(entity.ChildRolls);
            }
        }
        #endregion
        #region Public Methods

        public override BaseEntity CreateClone()
        {
            // Always produces a Roll through the copy constructor, even when called on a subclass
            // instance that does not override this method.
            return new Roll(this);
        }

        /// <summary>
        /// Get the total thickness ground.
        /// </summary>
        public virtual decimal? TotalThicknessGrind
        {
            // Returns the protected field as is; subclasses may override this or fill the field.
            get { return _totalThicknessGrind; }
        }

        /// <summary>
        /// Get the thickness ground
        /// This property is never null
        /// </summary>
        public decimal ThicknessGround
        {
            // Adds the ground total to Thickness, with null counted as zero: Thickness 10.5 and a
            // total of 0.3 give 10.8, and a null total gives 10.5.
            get { return this.Thickness + ((!(this.TotalThicknessGrind.HasValue)) ? 0 : Convert.ToDecimal(this.TotalThicknessGrind)); }
        }

        #region New properties for blades

        [FillerProperty(COLUMN_TON_PROD_LIMIT)]
        public decimal TonProdLimit
        {
            get
            {
                return _tonProdLimit;
            }
            set
            {
                _tonProdLimit = value;
            }
        }

        [FillerProperty(COLUMN_TON_PROD_REAL)]
        public decimal TonProdReal
        {
            get
            {
                return _tonProdReal;
            }
            set
            {
                _tonProdReal = value;
            }
        }
        #endregion

        /// <summary>
        /// May be null, since only the copy constructor or a subclass assigns the backing field.
        /// </summary>
        public virtual EntityCollection<Roll> ChildRolls { get { return this._childRolls; } }
        #endregion

        #region Protected and Provate

        /// <summary>
        /// Return a unique id for the roll. Useful if you need to unify the calculation of the roll id
        /// </summary>
        /// 
        public string GenerateId()
        {
            // Passing null makes the overload below use IdSerie for the toolset part of the id.
            return GenerateId(null);
        }

        public string GenerateId(string toolsetId)
        {
            StringBuilder sb = new StringBuilder();
            // A fresh NumberFormatInfo with only the decimal separator set, so formatting does not
            // depend on the thread's culture.
            NumberFormatInfo nfi = new NumberFormatInfo();
            nfi.NumberDecimalSeparator = Roll.DECIMAL_SEPARATOR;

            if (_type.Value == RollType.Blade)
            {
                // Convert.ToString keeps the decimal's own scale, so 250.00 is written as "250.00"
                // and 250 as "250"; for 250, 0, 5, 2.5 and 40 the blade id is "250-0-5-2.5-40".
                sb.Append(Convert.ToString(this.ExternalDiameter, nfi));
                sb.Append("-");
                sb.Append(Convert.ToString(this.StartingDegreeDiameter, nfi));
                sb.Append("-");
                sb.Append(Convert.ToString(this.Degree, nfi));
                sb.Append("-");
                sb.Append(Convert.ToString(this.Thickness, nfi));
                sb.Append("-");
                sb.Append(Convert.ToString(this.HoleDiameter, nfi));
            }
            else
            {
                // Non-blade ids concatenate the text fields with no separators; a null field adds
                // nothing. Note that the horizontal position comes before the vertical one.
                sb.Append(this.Workcenter);
                // A null or empty toolset id both fall back to IdSerie.
                if (!String.IsNullOrEmpty(toolsetId))
                    sb.Append(toolsetId);
                else
                    sb.Append(this.IdSerie);
                sb.Append(this.Location);
                sb.Append(this.HorizontalPosition);
                sb.Append(this.VerticalPosition);
                // "0.###" drops trailing zeros and rounds to at most three decimals, so 1.50 gives
                // "1.5" and 1.23456 gives "1.235".
                sb.Append(this.ThicknessMin.ToString(@"0.###", nfi));
                sb.Append("-");
                sb.Append(this.ThicknessMax.ToString(@"0.###", nfi));
                sb.Append(@"*");
                // Pads Count to at least two digits: 4 gives "04", 123 stays "123". For workcenter
                // "W1", serie "S2", location "L", horizontal "1", vertical "2", thicknesses 1.5
                // and 3.25 and count 4 the id is "W1S2L121.5-3.25*04".
                sb.Append(String.Format("{0:00}", this.Count));
            }
            return sb.ToString();
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// The class is found not by refence but by value. With this we echange reference with a copy of the object and we compare
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            bool equals = false;

            // Any Roll, subclass instances included, is compared; null or a non-Roll object gives
            // false.
            if (obj != null && obj is Roll)
            {
                // Ordinal string equality on Id only; two rolls with different dimensions but the
                // same Id are equal, and two null Ids also compare equal.
                if (((Roll)obj).Id == this.Id)
                    equals = true;
            }

            return equals;
        }

        /// <summary>
        /// If we override Equals we need to override also GetHashcode
        /// </summary>
        /// 
        public override int GetHashCode()
        {
            // Consistent with Equals because both use only Id; Id must not be null here, since
            // calling GetHashCode on a null string throws.
            return Id.GetHashCode();
        }

        public override Boolean Compare(BaseEntity match)
        {
            // Delegates to Equals, so the result depends only on whether match is a Roll with the
            // same Id.
            return this.Equals(match);
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Rebuilds the roll from the keys written by GetObjectData; each key must be present,
        /// since SerializationInfo.GetValue throws for a missing name. Child rolls and the grind
        /// total are not among them, so after deserialization ChildRolls and _totalThicknessGrind
        /// are null.
        /// </summary>
        public Roll(SerializationInfo info, StreamingContext ctxt)
        {
            _id = (String)info.GetValue("_id", typeof(String));
            _oldId = (String)info.GetValue("_oldId", typeof(String));
            _idFather = (String)info.GetValue("_idFather", typeof(String));
            _description = (String)info.GetValue("_description", typeof(String));
            _workcenter = (String)info.GetValue("_workcenter", typeof(String));
            // The value read here was already rounded to one decimal by the Series getter when it
            // was written.
            _series = (decimal)info.GetValue("_series", typeof(decimal));
            _section = (String)info.GetValue("_section", typeof(String));
            _location = (String)info.GetValue("_location", typeof(String));
            _verticalPosition = (String)info.GetValue("_verticalPosition", typeof(String));
            _horizontalPosition = (String)info.GetValue("_horizontalPosition", typeof(String));
            _thicknessMin = ((decimal)info.GetValue("_thicknessMin", typeof(decimal)));
            _thicknessMax = ((decimal)info.GetValue("_thicknessMax", typeof(decimal)));
            _count = ((short)info.GetValue("_count", typeof(short)));
            _radius = ((decimal)info.GetValue("_radius", typeof(decimal)));
            // The enum wrappers are restored by type through the serializer, so RollStatusEnum and
            // RollTypeEnum must themselves be serializable.
            _status = (RollStatusEnum)info.GetValue("_status", typeof(RollStatusEnum));
            _type = (RollTypeEnum)info.GetValue("_type", typeof(RollTypeEnum));
            _thickness = ((decimal)info.GetValue("_thickness", typeof(decimal)));
            _externalDiameter = ((decimal)info.GetValue("_externalDiameter", typeof(decimal)));
            _groveDiameter = ((decimal)info.GetValue("_groveDiameter", typeof(decimal)));
            _insDate = ((DateTime)info.GetValue("_insDate", typeof(DateTime)));
            _statusDate = ((DateTime)info.GetValue("_statusDate", typeof(DateTime)));
            _startingDegreeDiameter = ((decimal)info.GetValue("_startingDegreeDiameter", typeof(decimal)));
            _degree = ((decimal)info.GetValue("_degree", typeof(decimal)));
            _holeDiameter = ((decimal)info.GetValue("_holeDiameter", typeof(decimal)));
            _idSerie = (String)info.GetValue("_idSerie", typeof(String));
            _minimumDiameter = ((decimal)info.GetValue("_minimumDiameter", typeof(decimal)));
            _eccentricity = ((decimal)info.GetValue("_eccentricity", typeof(decimal)));
            _externalCode = (String)info.GetValue("_externalCode", typeof(String));
            _tonProdLimit = ((decimal)info.GetValue("_tonProdLimit", typeof(decimal)));
            _tonProdReal = ((decimal)info.GetValue("_tonProdReal", typeof(decimal)));
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an ISerializable
        /// reference, which is how the serializer calls it. Every key here must match one read in
        /// the serialization constructor.
        /// </summary>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("_id", Id);
            info.AddValue("_oldId", OldId);
            info.AddValue("_idFather", IdFather);
            info.AddValue("_description", Description);
            info.AddValue("_workcenter", Workcenter);
            // Goes through the rounding getter, so the stored _series loses any precision past one
            // decimal.
            info.AddValue("_series", Series);
            info.AddValue("_section", Section);
            info.AddValue("_location", Location);
            info.AddValue("_verticalPosition", VerticalPosition);
            info.AddValue("_horizontalPosition", HorizontalPosition);
            info.AddValue("_thicknessMin", ThicknessMin);
            info.AddValue("_thicknessMax", ThicknessMax);
            info.AddValue("_count", Count);
            info.AddValue("_radius", Radius);
            info.AddValue("_status", Status);
            info.AddValue("_type", Type);
            info.AddValue("_thickness", Thickness);
            info.AddValue("_externalDiameter", ExternalDiameter);
            info.AddValue("_groveDiameter", GroveDiameter);
            info.AddValue("_insDate", InsDate);
            info.AddValue("_statusDate", StatusDate);
            info.AddValue("_startingDegreeDiameter", StartingDegreeDiameter);
            info.AddValue("_degree", Degree);
            info.AddValue("_holeDiameter", HoleDiameter);
            info.AddValue("_idSerie", IdSerie);
            // These two are written from the fields, not the virtual properties, so a subclass
            // override of MinimumDiameter or Eccentricity does not change what is serialized.
            info.AddValue("_minimumDiameter", _minimumDiameter);
            info.AddValue("_eccentricity", _eccentricity);
            info.AddValue("_externalCode", ExternalCode);
            info.AddValue("_tonProdLimit", TonProdLimit);
            info.AddValue("_tonProdReal", TonProdReal);
        }

        #endregion
    }
}
