/*
 * Maps a row of the toolsets table to an object whose scalar properties are each bound to a column
 * through FillerProperty, and adds collections of its rolls and workcenter positions that are not
 * table columns. WcPosTollsetRolls joins those two collections on every read, pairing each
 * position with the rolls of the same Section and Location. LastSection reads from that join, so
 * Rolls and WcPosTollsetPos must both be set before either is read. FilterRolls and GetRoll pick
 * rolls by thickness, and identity rests on Id and Workcenter together.
 */
namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Base.Application;
    using System.Runtime.Serialization;
    using ApplicationEnums;
    using Evmelia.ObroBex.Entities.Rolls;

    [Element(Schema.MAINTENANCE, "RTL.RTL_RLL_TOOLSETS")]
    [DataContract]
    public class Toolset : BaseEntity
    {
        /// <summary>
        /// Column names used by the FillerProperty attributes below to bind each property to its
        /// table column.
        /// </summary>
        public const String COLUMN_NAME_ID = "RTL_ID";
        public const String COLUMN_NAME_DESCRIPTION = "RTL_DESCRIPTION";
        public const String COLUMN_NAME_WORKCENTER = "RTL_WORKCENTER";
        public const String COLUMN_NAME_SERIES = "RTL_SERIES";
        public const String COLUMN_NAME_THICKNESS_MIN = "RTL_THICKNESS_MIN";
        public const String COLUMN_NAME_THICKNESS_MAX = "RTL_THICKNESS_MAX";
        public const String COLUMN_NAME_DIAMETER = "RTL_DIAMETER";
        public const String COLUMN_NAME_WELDING_RADIUS = "RTL_WELDING_RADIUS";
        public const String COLUMN_NAME_MILL_TYPE = "RTL_MILL_TYPE";
        public const String COLUMN_NAME_INS_DATE = "RTL_INS_DATE";
        public const String COLUMN_COMPUTATION_DLL = "RTL_COMPUTATION_DLL";

        private String _id = string.Empty;
        private String _description = string.Empty;
        private String _workcenter = string.Empty;
        private Decimal _series = default( Decimal );
        private Decimal _thicknessMin = default( Decimal );
        private Decimal _thicknessMax = default( Decimal );
        private Decimal _diameter = default( Decimal );
        private Decimal _weldingRadius = default( Decimal );
        /// <summary>
        /// Set to the current time when the object is built; the copy constructor overwrites it
        /// with the source's value.
        /// </summary>
        private DateTime _insDate = DateTime.Now;
        private String _computationDll = string.Empty;
        private MillTypeEnum _millType;

        protected EntityCollection<ToolsetRoll> _rolls;
        private ProfileMatch _profileMatch;
        private EntityCollection<WorkcenterPositionTRolls> _wcPosTollsetRolls;
        /// <summary>
        /// Only the private setter and the copy constructor assign this here; until then it is
        /// null.
        /// </summary>
        protected EntityCollection<WorkcenterPosition> _wcPosTollsetPos;

        [FillerProperty( COLUMN_NAME_ID )]
        [DataMember]
        public String Id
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

        [FillerProperty( COLUMN_NAME_DESCRIPTION )]
        [DataMember]
        public String Description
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

        [FillerProperty( COLUMN_NAME_WORKCENTER )]
        [DataMember]
        public String Workcenter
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

        [FillerProperty( COLUMN_NAME_SERIES )]
        [DataMember]
        public Decimal Series
        {
            get
            {
                // Rounds to one decimal on every read with banker's rounding, so a stored 2.25
                // reads as 2.2 and 2.35 as 2.4. The field keeps full precision, but the copy
                // constructor copies the rounded value.
                return Math.Round( _series, 1 );
            }
            set
            {
                _series = value;
            }
        }

        [FillerProperty( COLUMN_NAME_THICKNESS_MIN )]
        [DataMember]
        public Decimal ThicknessMin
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

        [FillerProperty( COLUMN_NAME_THICKNESS_MAX )]
        [DataMember]
        public Decimal ThicknessMax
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

        [FillerProperty( COLUMN_NAME_DIAMETER )]
        [DataMember]
        public Decimal Diameter
        {
            get
            {
                return _diameter;
            }
            set
            {
                _diameter = value;
            }
        }

        [FillerProperty( COLUMN_NAME_WELDING_RADIUS )]
        [DataMember]
        public Decimal WeldingRadius
        {
            get
            {
                return _weldingRadius;
            }
            set
            {
                _weldingRadius = value;
            }
        }

        [FillerProperty( COLUMN_NAME_MILL_TYPE, "Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums.MillTypeEnum, Evmelia.ObroBex.Entities, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "DbToMillTypeEnum", true )]
        [DataMember]
        public MillTypeEnum MillType
        {
            get
            {
                return _millType;
            }
            set
            {
                _millType = value;
            }
        }

        [FillerProperty( COLUMN_NAME_INS_DATE )]
        [DataMember]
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

        [FillerProperty( COLUMN_COMPUTATION_DLL )]
        [DataMember]
        public String ComputationDll
        {
            get
            {
                return _computationDll;
            }
            set
            {
                _computationDll = value;
            }
        }

        //Propriedades que não existem no banco
        [DataMember]
        public virtual EntityCollection<ToolsetRoll> Rolls
        {
            get
            {
                return _rolls;
            }
            set
            {
                _rolls = value;
            }
        }

        [DataMember]
        public Boolean IsProfile
        {
            // True when Id holds an x in either case, so "12X40" gives true. Id must not be null.
            // The setter ignores its value, so the flag always follows Id.
            get { return Id.ToUpper().Contains( 'X' ); }
            private set { }
        }

        [DataMember]
        public ProfileMatch ProfileMatch
        {
            get
            {
                return _profileMatch;
            }
            set
            {
                _profileMatch = value;
            }
        }

        [DataMember]
        public EntityCollection<WorkcenterPositionTRolls> WcPosTollsetRolls
        {
            get
            {
                // Rebuilt from scratch on every read, so each read returns a new collection that
                // reflects the current Rolls and WcPosTollsetPos. Both must be non-null or the
                // loops throw.
                _wcPosTollsetRolls = new EntityCollection<WorkcenterPositionTRolls>();
                WorkcenterPositionTRolls pos;
                IEnumerable<ToolsetRoll> rolls;
                foreach ( WorkcenterPosition wcPos in WcPosTollsetPos )
                {
                    pos = new WorkcenterPositionTRolls( wcPos, this );
                    // Pairs rolls with a position by exact Section and Location match. A roll that
                    // matches no position is left out, and one position can take many rolls.
                    // Output order follows WcPosTollsetPos.
                    rolls = Rolls.Where( toolRoll => toolRoll.Section == wcPos.Section &&
                                                     toolRoll.Location == wcPos.Location );

                    pos.Rolls = new EntityCollection<ToolsetRoll>();
                    foreach ( ToolsetRoll toolRoll in rolls.ToList() )
                    {
                        pos.Rolls.Add( toolRoll );
                    }
                    _wcPosTollsetRolls.Add( pos );
                }
                return _wcPosTollsetRolls;
            }
            // Assigned values are discarded; the getter always recomputes the result.
            private set { }
        }

        [Element( Schema.MAINTENANCE, "RWP.RWP_RLL_WORKCENTER_POSITION" )]
        [DataMember]
        public virtual EntityCollection<WorkcenterPosition> WcPosTollsetPos
        {
            get
            {
                return _wcPosTollsetPos;
            }
            private set
            {
                _wcPosTollsetPos = value;
            }
        }

        [DataMember]
        public String LastSection
        {
            get
            {
                // Takes the Section of the last paired position in WcPosTollsetPos order, or null
                // when there are no positions. Each read rebuilds the whole pairing.
                var last = WcPosTollsetRolls.LastOrDefault();
                return last == null ? null : last.Section;
            }
            private set { }
        }

        public Toolset()
        {
        }

        /// <summary>
        /// Copies every column value from the source. ProfileMatch is not carried over, so it is
        /// null on the copy.
        /// </summary>
        public Toolset( Toolset entity )
        {
            _id = entity.Id;
            _description = entity.Description;
            _workcenter = entity.Workcenter;
            _series = entity.Series;
            _thicknessMin = entity.ThicknessMin;
            _thicknessMax = entity.ThicknessMax;
            _diameter = entity.Diameter;
            _millType = entity.MillType;
            _weldingRadius = entity.WeldingRadius;
            _insDate = entity.InsDate;
            _computationDll = entity.ComputationDll;

            // The copy gets its own collection objects, built from the source's Rolls and
            // WcPosTollsetPos.
            _rolls = new EntityCollection<ToolsetRoll>( entity.Rolls );
            _wcPosTollsetPos = new EntityCollection<WorkcenterPosition>( entity.WcPosTollsetPos );
        }

        public override BaseEntity CreateClone()
        {
            // Clones through the copy constructor, so a clone has the same gaps, such as
            // ProfileMatch being null.
            return new Toolset( this );
        }

        public override bool Equals( Object obj )
        {
            // Two toolsets are equal when both Id and Workcenter match exactly, which is ordinal
            // and case-sensitive. All other fields are ignored, so the same Id can repeat across
            // workcenters.
            if ( obj != null 
                 && obj is Toolset 
                 && ( (Toolset)obj ).Id == _id
                 && ( (Toolset)obj ).Workcenter == _workcenter ) return true;
            else return false;
        }

        public override int GetHashCode()
        {
            // Hashes the same two fields that Equals compares, so equal toolsets give equal
            // hashes. The multiply-and-XOR steps mix in Workcenter first, then Id, and both must
            // be non-null.
            var hash = -2128831035;
            hash = hash * 16777619 ^ Workcenter.GetHashCode();
            hash = hash * 16777619 ^ Id.GetHashCode();

            return hash;
        }
        /// <summary>
        /// Collects the rolls whose range holds the thickness, with an open lower bound and a
        /// closed upper bound. For a roll from 2.0 to 4.0, a thickness of 2.0 is left out and 4.0
        /// is kept. Returns an empty collection when no roll fits; Rolls must be set.
        /// </summary>
        public EntityCollection<ToolsetRoll> FilterRolls( Decimal thickness )
        {
            var rolls = new EntityCollection<ToolsetRoll>();
            foreach ( ToolsetRoll roll in Rolls )
            {
                if ( thickness > roll.ThicknessMin && thickness <= roll.ThicknessMax )
                {
                    rolls.Add( roll );
                }
            }
            return rolls;
        }

        public ToolsetRoll GetRoll( String section, String location, decimal thickness, String vertPos, String horPos )
        {
            // Unlike FilterRolls, both thickness bounds are inclusive here, so a thickness equal
            // to a roll's ThicknessMin matches. When ranges touch, such as 2 to 4 and 4 to 6 at
            // thickness 4, the first roll in Rolls order wins. All string criteria compare
            // exactly.
            var roll = Rolls.FirstOrDefault( r => r.Section == section
                                                  && r.Location == location
                                                  && r.ThicknessMin <= thickness
                                                  && r.ThicknessMax >= thickness
                                                  && r.HorizontalPosition == horPos
                                                  && r.VerticalPosition == vertPos );
            // A missing roll is an error rather than a null result. The exception carries every
            // search value and the toolset Id, so the caller can report what was looked for.
            if( roll == null ) {
                var ex = new MissingRollException {
                    SearchType = RollSearchType.General,
                    ToolsetId = Id,
                    Section = section,
                    Location = location,
                    Thickness = thickness,
                    VerticalPosition = vertPos,
                    HorizontalPosition = horPos
                };

                throw ex;
            }
            return roll;
        }
    }
}
