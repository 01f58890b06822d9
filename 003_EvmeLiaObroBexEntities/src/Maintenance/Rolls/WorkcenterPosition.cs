/*
 * Describes one position of a workcenter: a section and a location with their order bytes, plus
 * spacer, shaft width, average grind, gear ratio, group, blade and type settings. Each value maps
 * to an RWC_ column through FillerProperty. The copy constructor, used by CreateClone, copies
 * every mapped property. Identity rests on the workcenter, section and location strings alone,
 * since Equals and GetHashCode use only those three.
 */
using System;
using Evmelia.ObroBex.Entities.Base.Application;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public class WorkcenterPosition : Evmelia.ObroBex.Entities.BaseEntity
    {
        public WorkcenterPosition()
        {
        }

        /// <summary>
        /// Copies through the public properties. A property added later has to be listed here too,
        /// or clones will carry its default instead of the source's value.
        /// </summary>
        public WorkcenterPosition(WorkcenterPosition wcPos)
        {
            Workcenter = wcPos.Workcenter;
            Section = wcPos.Section;
            SectionOrder = wcPos.SectionOrder;
            Location = wcPos.Location;
            LocationOrder = wcPos.LocationOrder;
            ZeroingSpacer = wcPos.ZeroingSpacer;
            ShaftWidth = wcPos.ShaftWidth;
            AverageGrind = wcPos.AverageGrind;
            Type = wcPos.Type;
            GearRatio = wcPos.GearRatio;
            GearRatio2 = wcPos.GearRatio2;
            Group = wcPos.Group;
            Blade = wcPos.Blade;
        }

        /// <summary>
        /// Returns a new WorkcenterPosition built by the copy constructor, typed as BaseEntity.
        /// </summary>
        public override Evmelia.ObroBex.Entities.BaseEntity CreateClone()
        {
            return new WorkcenterPosition(this);
        }

        /// <summary>
        /// Each column constant sits next to the field and property it maps, and all of them share
        /// the RWC_ prefix.
        /// </summary>
        public const string COLUMN_NAME_WORKCENTER = "RWC_WORKCENTER";
        private string _workcenter = string.Empty;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_WORKCENTER)]
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        public const string COLUMN_NAME_SECTION = "RWC_SECTION";
        public const string COLUMN_NAME_SECTION_ORDER = "RWC_SECTION_ORDER";
        /// <summary>
        /// Key strings start empty rather than null because GetHashCode calls GetHashCode on
        /// Workcenter, Section and Location without a null check.
        /// </summary>
        private string _section = string.Empty;
        /// <summary>
        /// Order values are bytes, so they range from 0 to 255 and default to 0.
        /// </summary>
        private byte _sectionOrder = 0;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_SECTION)]
        public string Section
        {
            get { return _section; }
            set { _section = value; }
        }

        [FillerProperty(WorkcenterPosition.COLUMN_NAME_SECTION_ORDER)]
        public byte SectionOrder
        {
            get { return _sectionOrder; }
            set { _sectionOrder = value; }
        }

        public const string COLUMN_NAME_LOCATION = "RWC_LOCATION";
        public const string COLUMN_NAME_LOCATION_ORDER = "RWC_LOCATION_ORDER";
        private string _location = string.Empty;
        private byte _locationOrder = 0;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_LOCATION)]
        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }

        [FillerProperty(WorkcenterPosition.COLUMN_NAME_LOCATION_ORDER)]
        public byte LocationOrder
        {
            get { return _locationOrder; }
            set { _locationOrder = value; }
        }

        public const string COLUMN_NAME_ZEROING_SPACER = "RWC_ZEROING_SPACER";
        private decimal _zeroingSpacer = 0;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_ZEROING_SPACER)]
        public decimal ZeroingSpacer
        {
            get { return _zeroingSpacer; }
            set { _zeroingSpacer = value; }
        }

        public const string COLUMN_NAME_SHAFT_WIDTH = "RWC_SHAFT_WIDTH";
        private decimal _shaftWidth = 0;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_SHAFT_WIDTH)]
        public decimal ShaftWidth
        {
            get { return _shaftWidth; }
            set { _shaftWidth = value; }
        }

        public const string COLUMN_NAME_AVERAGE_GRIND = "RWC_AVERAGE_GRIND";
        private decimal _averageGrind = 0;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_AVERAGE_GRIND)]
        public decimal AverageGrind
        {
            get { return _averageGrind; }
            set { _averageGrind = value; }
        }

        public const string COLUMN_NAME_TYPE = "RWC_TYPE";
        /// <summary>
        /// Has no initializer, so Type holds its type's default until it is set. The FillerProperty
        /// passes the enum type and DbToWorkcenterPositionTypeEnum as strings the compiler does not
        /// check, so renaming either means editing these strings by hand.
        /// </summary>
        private Maintenance.ApplicationEnums.WorkcenterPositionTypeEnum _type;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_TYPE, "Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums.WorkcenterPositionTypeEnum, Evmelia.ObroBex.Entities, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "DbToWorkcenterPositionTypeEnum", true)]
        public Maintenance.ApplicationEnums.WorkcenterPositionTypeEnum Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public const string COLUMN_NAME_GEAR_RATIO = "RWC_GEAR_RATIO";
        private decimal _gearRatio = 0;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_GEAR_RATIO)]
        public decimal GearRatio
        {
            get { return _gearRatio; }
            set { _gearRatio = value; }
        }

        public const string COLUMN_NAME_GEAR_RATIO_2 = "RWC_GEAR_RATIO_2";
        private decimal _gearRatio2 = 0;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_GEAR_RATIO_2)]
        public decimal GearRatio2
        {
            get { return _gearRatio2; }
            set { _gearRatio2 = value; }
        }

        public const string COLUMN_NAME_GROUP = "RWC_GROUP";
        private string _group = string.Empty;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_GROUP)]
        public string Group
        {
            get { return _group; }
            set { _group = value; }
        }

        public const string COLUMN_NAME_BLADE = "RWC_BLADE";
        private bool _blade = false;
        [FillerProperty(WorkcenterPosition.COLUMN_NAME_BLADE)]
        public bool Blade
        {
            get { return _blade; }
            set { _blade = value; }
        }

        /// <summary>
        /// Equal when obj is a WorkcenterPosition with the same Workcenter, Section and Location;
        /// null gives false. For example, two positions with the same three keys but GearRatio 1.5
        /// and 2.0 are equal, so a hash set keeps only the first one added.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj != null && obj is WorkcenterPosition)
            {
                WorkcenterPosition toCheck = (WorkcenterPosition)obj;
                if (this.Workcenter == toCheck.Workcenter && this.Section == toCheck.Section && this.Location == toCheck.Location)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Combines the three key strings in the order Equals checks them, starting from a fixed
        /// value and then multiplying by a fixed prime and XOR-ing in each key's hash. The cast
        /// needs unchecked because 2166136261 exceeds int.MaxValue. Changing a key while the object
        /// is in a hash-based collection leaves it unreachable there.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = unchecked((int)2166136261);
            hash = (hash * 16777619) ^ this.Workcenter.GetHashCode();
            hash = (hash * 16777619) ^ this.Section.GetHashCode();
            hash = (hash * 16777619) ^ this.Location.GetHashCode();
            return hash;
        }
    }
}
