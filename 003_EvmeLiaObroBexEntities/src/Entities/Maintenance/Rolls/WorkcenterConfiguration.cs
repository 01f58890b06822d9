/*
 * Maps a workcenter row to its description, average grind and mill type, and holds the
 * workcenter's positions. WorkcenterPositionGrouped reshapes Positions into one group per Section
 * on every read, so it always reflects the current Positions and is never stored between reads.
 * Identity rests on Workcenter alone, so two configurations for the same workcenter count as equal
 * whatever their other values.
 */
namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;
    using Base.Application;
    using ApplicationEnums;

    [Element(Schema.MAINTENANCE, "RLL.RLL_RLL_WORKCENTER")]
    [DataContract]
    public class WorkcenterConfiguration : BaseEntity
    {
        public const String COLUMN_NAME_WORKCENTER = "RWK_WORKCENTER";
        public const String COLUMN_NAME_DESCRIPTION = "RWK_DESCRIPTION";
        public const String COLUMN_NAME_AVERAGE_GRIND = "RWK_AVERAGE_GRIND";
        public const String COLUMN_NAME_MILL_TYPE = "RWK_MILL_TYPE";

        private String _workcenter = string.Empty;
        private String _description = string.Empty;
        private Decimal _averageGrind = default( Decimal );

        private MillTypeEnum _type;

        protected EntityCollection<WorkcenterPosition> _positions;
        /// <summary>
        /// Overwritten on each read of WorkcenterPositionGrouped and not read anywhere else.
        /// </summary>
        protected List<WorkcenterPositionGrouped> _workcenterPositionGrouped;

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

        [FillerProperty( COLUMN_NAME_AVERAGE_GRIND )]
        [DataMember]
        public Decimal AverageGrind
        {
            get
            {
                return _averageGrind;
            }
            set
            {
                _averageGrind = value;
            }
        }

        [FillerProperty( COLUMN_NAME_MILL_TYPE, "Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums.MillTypeEnum, Evmelia.ObroBex.Entities, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "DbToMillTypeEnum", true )]
        [DataMember]
        public MillTypeEnum Type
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

        /// <summary>
        /// Positions and WorkcenterPositionGrouped carry the same Element mapping; the grouped list
        /// is always derived from Positions.
        /// </summary>
        [Element( Schema.MAINTENANCE, "RWP_WORKCENTER_POSITION" )]
        [DataMember]
        public virtual EntityCollection<WorkcenterPosition> Positions
        {
            get
            {
                return _positions;
            }
            set
            {
                _positions = value;
            }
        }

        [Element( Schema.MAINTENANCE, "RWP_WORKCENTER_POSITION" )]
        [DataMember]
        public virtual List<WorkcenterPositionGrouped> WorkcenterPositionGrouped
        {
            get
            {
                // Starts empty, so a null Positions yields an empty list rather than null, and any
                // earlier result is dropped.
                _workcenterPositionGrouped = new List<WorkcenterPositionGrouped>();

                if ( Positions != null )
                {
                    // Groups keep the order in which each Section first appears, and positions
                    // keep their order within a group. Positions A1, B1, A2 give group A with A1
                    // and A2, then group B with B1.
                    var groupPos = from pos in Positions
                                   group pos by pos.Section into posGroup
                                   select new WorkcenterPositionGrouped
                                   {
                                       Section = posGroup.Key,
                                       Positions = posGroup.ToList()
                                   };
                    _workcenterPositionGrouped = groupPos.ToList();
                }
                return _workcenterPositionGrouped;
            }
        }

        public WorkcenterConfiguration()
        {
        }

        public override bool Equals( Object obj )
        {
            // Equal when Workcenter matches exactly; description, grind, type and positions are
            // ignored.
            if ( obj != null 
                 && obj is WorkcenterConfiguration 
                 && ( (WorkcenterConfiguration)obj ).Workcenter == _workcenter ) return true;
            else return false;
        }

        public override int GetHashCode()
        {
            // Hashes Workcenter only, which matches Equals; Workcenter must be non-null, and it
            // starts as an empty string.
            return Workcenter.GetHashCode();
        }
    }
}
