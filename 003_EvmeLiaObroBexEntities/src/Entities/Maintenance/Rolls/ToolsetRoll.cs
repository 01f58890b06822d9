/*
 * Extends Roll with the position, speed trim, opening and toolset link that a roll carries when
 * mounted in a toolset. It also holds the grinding state used to compute ground diameters and a
 * warning once the ground groove diameter falls to the minimum. Its constructors copy a roll
 * either as-is or re-linked to a new toolset, in which case the former toolset is recorded as the
 * inherited one. A toolset roll is identified by its Id together with ToolsetId, so the same roll
 * Id can appear once per toolset.
 */
namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    using System;
    using System.Runtime.Serialization;
    using Base.Application;
    using ApplicationEnums;

    [Element(Schema.MAINTENANCE, "RRL.RRL_RLL_TOOLSET_ROLLS")]
    [DataContract( IsReference = true )]
    public class ToolsetRoll : Roll
    {
        public const String COLUMN_NAME_THEORETICAL_POSITION = "RTR_THEORETICAL_POSITION";
        public const String COLUMN_NAME_REAL_POSITION = "RTR_REAL_POSITION";
        public const String COLUMN_NAME_SPEED_TRIM = "RTR_SPEED_TRIM";
        public const String COLUMN_NAME_TOOLSET_ID = "RTR_EX_ROLL_TOLLSET";
        public const String COLUMN_NAME_INHERIT_TOOLSET_ID_ = "RTR_EX_ROLL_INH_TOLLSET";
        public const String COLUMN_NAME_ROLLS_OPENING = "RTR_ROLLS_OPENING";

        private Decimal _theoreticalPosition = default( Decimal );
        /// <summary>
        /// Null means no grinding is recorded. TotalGrind exposes it without a setter, so only
        /// constructors, derived classes and ResetTotalGring change it.
        /// </summary>
        protected Nullable<Decimal> _totalGrind = default( Nullable<Decimal> );

        private Decimal _realPosition = default( Decimal );
        private Decimal _speedTrim = default( Decimal );
        private String _toolsetId = string.Empty;
        private String _toolsetIdInherit = string.Empty;
        private Decimal _rollsOpening = default( Decimal );

        protected ToolsetRoll _originRoll;
        protected Nullable<GrindingStatus> _grindStatus;
        protected EntityCollection<RollBlade> _blades;

        [FillerProperty( COLUMN_NAME_THEORETICAL_POSITION )]
        public Decimal TheoreticalPosition
        {
            get
            {
                return _theoreticalPosition;
            }
            set
            {
                _theoreticalPosition = value;
            }
        }

        public Decimal GroveDiameterGround
        {
            // Adds the total grind to the groove diameter and treats null as zero: a GroveDiameter
            // of 500 with TotalGrind 3 gives 503, and with null it gives 500.
            get { return GroveDiameter + ( !TotalGrind.HasValue ? 0 : Convert.ToDecimal( TotalGrind ) ); }
        }

        [DataMember]
        public virtual Nullable<Decimal> TotalGrind
        {
            get
            {
                return _totalGrind;
            }
        }

        public Decimal ExternalDiameterGround
        {
            // Same rule applied to the external diameter.
            get { return ExternalDiameter + ( !TotalGrind.HasValue ? 0 : Convert.ToDecimal( TotalGrind ) ); }
        }

        public Boolean DiameterWarning
        {
            get
            {
                // Blade rolls never warn. Other rolls warn when the ground groove diameter is
                // positive and at or below MinimumDiameter: 503 against 505 gives true, while 0
                // gives false. Type must hold a value, or reading it throws.
                if ( Type.Value != RollType.Blade )
                    return GroveDiameterGround > 0 && GroveDiameterGround <= MinimumDiameter;
                return false;
            }
        }

        [FillerProperty( COLUMN_NAME_REAL_POSITION )]
        public Decimal RealPosition
        {
            get
            {
                return _realPosition;
            }
            set
            {
                _realPosition = value;
            }
        }

        [FillerProperty( COLUMN_NAME_SPEED_TRIM )]
        public Decimal SpeedTrim
        {
            get
            {
                return _speedTrim;
            }
            set
            {
                _speedTrim = value;
            }
        }

        [FillerProperty( COLUMN_NAME_TOOLSET_ID )]
        public String ToolsetId
        {
            get
            {
                return _toolsetId;
            }
            set
            {
                _toolsetId = value;
            }
        }

        [FillerProperty( COLUMN_NAME_INHERIT_TOOLSET_ID_ )]
        public String ToolsetIdInherit
        {
            get
            {
                return _toolsetIdInherit;
            }
            set
            {
                _toolsetIdInherit = value;
            }
        }

        [FillerProperty( COLUMN_NAME_ROLLS_OPENING )]
        public Decimal RollsOpening
        {
            get
            {
                return _rollsOpening;
            }
            set
            {
                _rollsOpening = value;
            }
        }

        public ToolsetRoll()
        {
            SetInheritAttribute();
        }

        /// <summary>
        /// Copies the base fields through Roll's constructor, then the toolset fields. Blades is
        /// not copied, and the copy shares the same OriginRoll object as the source.
        /// </summary>
        public ToolsetRoll( ToolsetRoll entity )
            : base( entity )
        {
            SetInheritAttribute();
            _theoreticalPosition = entity.TheoreticalPosition;
            _realPosition = entity.RealPosition;
            _toolsetId = entity.ToolsetId;
            _grindStatus = entity.GrindStatus;
            _speedTrim = entity.SpeedTrim;
            _rollsOpening = entity.RollsOpening;
            _toolsetIdInherit = entity.ToolsetIdInherit;
            _totalGrind = entity.TotalGrind;
            _originRoll = entity.OriginRoll;
        }

        public ToolsetRoll( Roll entity ) : base( entity )
        {
            SetInheritAttribute();
        }

        private void SetInheritAttribute()
        {
        }

        private void SetInheritAttributes( String propertyName, String dbColumnName )
        {
        }

        public override BaseEntity CreateClone()
        {
            return new ToolsetRoll( this );
        }

        /// <summary>
        /// Re-links a roll to another toolset. The source's ToolsetId becomes ToolsetIdInherit and
        /// newToolsetId becomes ToolsetId, so copying from toolset A to B gives ToolsetId B and
        /// ToolsetIdInherit A. SpeedTrim, RollsOpening, GrindStatus, TotalGrind and OriginRoll stay
        /// at their defaults.
        /// </summary>
        public ToolsetRoll( ToolsetRoll entity, String newToolsetId ):base(entity)
        {
            SetInheritAttribute();
            _theoreticalPosition = entity.TheoreticalPosition;
            _realPosition = entity.RealPosition;
            _toolsetIdInherit = entity.ToolsetId;
            _toolsetId = newToolsetId;
        }

        public override bool Equals( Object obj )
        {
            // Equal when both ToolsetId and Id match exactly; every other field is ignored.
            if ( obj != null 
                && obj is ToolsetRoll 
                && ( (ToolsetRoll)obj ).ToolsetId == _toolsetId
                && ( (ToolsetRoll)obj ).Id == Id ) return true;
            else return false;
        }

        public override int GetHashCode()
        {
            // Mixes in the same two fields that Equals compares, Id first and then ToolsetId, and
            // both must be non-null.
            var hash = -2128831035;
            hash = hash * 16777619 ^ Id.GetHashCode();
            hash = hash * 16777619 ^ ToolsetId.GetHashCode();

            return hash;
        }

        [DataMember]
        public string DisplayId
        {
            get
            {
                // Builds the id from OriginRoll when one is set, otherwise from this roll, and
                // always passes this roll's ToolsetId.
                return OriginRoll == null
                    ? GenerateId( ToolsetId )
                    : OriginRoll.GenerateId( ToolsetId );
            }
        }

        [DataMember]
        public virtual ToolsetRoll OriginRoll
        {
            get
            {
                return _originRoll;
            }
            set
            {
                _originRoll = value;
            }
        }

        [DataMember]
        public virtual Nullable<GrindingStatus> GrindStatus
        {
            get
            {
                return _grindStatus;
            }
            set
            {
                _grindStatus = value;
            }
        }

        [DataMember]
        public virtual EntityCollection<RollBlade> Blades
        {
            get
            {
                return _blades;
            }
        }

        /// <summary>
        /// Upcasts each roll into a new Roll collection in the same order. A null input gives null,
        /// not an empty collection.
        /// </summary>
        public static EntityCollection<Roll> Cast( EntityCollection<ToolsetRoll> rolls )
        {
            EntityCollection<Roll> collection = null;
            if( rolls != null ) {
                collection = new EntityCollection<Roll>();
                foreach( ToolsetRoll roll in rolls ){
                    collection.Add( roll );
                }
            }
            return collection;
        }

        public void ResetTotalGring()
        {
            // Sets the grind to zero rather than null, so TotalGrind has a value afterwards and
            // the ground diameters equal the raw ones.
            _totalGrind = default( Decimal );
        }

        public void ResetTotalThicknessGrind()
        {
            // Zeroes the thickness grind field inherited from Roll in the same way.
            _totalThicknessGrind = default( Decimal );
        }
    }
}
