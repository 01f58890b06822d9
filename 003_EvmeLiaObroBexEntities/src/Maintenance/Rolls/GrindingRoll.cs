/*
 * Represents one roll or blade entry within a grinding, mapped to RGR_ columns through
 * FillerProperty attributes and identified by four ids: grind, roll, blade and toolset. Entries
 * come from the copy constructor used by CreateClone, or from one of two constructors that start
 * from a ToolsetRoll or a RollBlade and mark the entity Added. Roll and ToolsetRoll are read-only
 * properties filled by those constructors. Equals and GetHashCode use the same four ids, and the
 * static Cast turns a list of entries into a collection of their ToolsetRoll objects.
 */
using System;
using Evmelia.ObroBex.Entities.Base.Application;

namespace Evmelia.ObroBex.Entities.Maintenance.Rolls
{
    public class GrindingRoll : Evmelia.ObroBex.Entities.BaseEntity
    {
        public const string COLUMN_NAME_GRIND_ID = "RGR_EX_GRIND_ID";
        public const string COLUMN_NAME_ROLL_ID = "RGR_EX_ROLL_ID";
        public const string COLUMN_NAME_ROLL_TOOLSET_ID = "RGR_EX_ROLL_TOLLSET_ID";
        public const string COLUMN_NAME_BLADE_ID = "RGR_EX_BLADE_ID";    
        public const string COLUMN_NAME_GRIND_VALUE = "RGR_GRIND_VALUE";
        public const string COLUMN_NAME_GRIND_TOTAL_VALUE = "RGR_GRIND_TOTAL_VALUE";
        public const string COLUMN_NAME_GRIND_THICK_VALUE = "RGR_GRIND_THICK_VALUE";
        public const string COLUMN_NAME_GRIND_TOTAL_THICK_VALUE = "RGR_GRIND_TOTAL_THICK_VALUE";
        public const string COLUMN_NAME_GRIND_TYPE = "RGR_GRIND_TYPE";
        public const string COLUMN_NAME_NOTE = "RGR_NOTE";
        
        /// <summary>
        /// Id fields start empty rather than null because GetHashCode calls GetHashCode on each of
        /// the four ids without a null check.
        /// </summary>
        private string _grindId = string.Empty;
        [FillerProperty(GrindingRoll.COLUMN_NAME_GRIND_ID)]
        public string GrindId
        {
            get { return _grindId; }
            set { _grindId = value; }
        }

        private string _rollId = string.Empty;
        [FillerProperty(GrindingRoll.COLUMN_NAME_ROLL_ID)]
        public string RollId
        {
            get { return _rollId; }
            set { _rollId = value; }
        }

        private string _toolsetId = string.Empty;
        [FillerProperty(GrindingRoll.COLUMN_NAME_ROLL_TOOLSET_ID)]
        public string ToolsetId
        {
            get { return _toolsetId; }
            set { _toolsetId = value; }
        }

        private string _bladeId = string.Empty;
        [FillerProperty(GrindingRoll.COLUMN_NAME_BLADE_ID)]
        public string BladeId
        {
            get { return _bladeId; }
            set { _bladeId = value; }
        }

        private decimal _grindValue = 0;
        [FillerProperty(GrindingRoll.COLUMN_NAME_GRIND_VALUE)]
        public decimal GrindValue
        {
            get { return _grindValue; }
            set { _grindValue = value; }
        }

        private decimal _grindTotalValue = 0;
        [FillerProperty(GrindingRoll.COLUMN_NAME_GRIND_TOTAL_VALUE)]
        public decimal GrindTotalValue
        {
            get { return _grindTotalValue; }
            set { _grindTotalValue = value; }
        }

        private decimal _grindThickValue = 0;
        [FillerProperty(GrindingRoll.COLUMN_NAME_GRIND_THICK_VALUE)]
        public decimal GrindThickValue
        {
            get { return _grindThickValue; }
            set { _grindThickValue = value; }
        }

        private decimal _grindTotalThickValue = 0;
        [FillerProperty(GrindingRoll.COLUMN_NAME_GRIND_TOTAL_THICK_VALUE)]
        public decimal GrindTotalThickValue
        {
            get { return _grindTotalThickValue; }
            set { _grindTotalThickValue = value; }
        }      

        /// <summary>
        /// New entries default to the Checked grinding type. The FillerProperty on Type names the
        /// enum type and DbToGrindingType as strings that the compiler does not check.
        /// </summary>
        private Maintenance.ApplicationEnums.GrindingTypeEnum _type = new ApplicationEnums.GrindingTypeEnum(ApplicationEnums.GrindingType.Checked);
        [FillerProperty(GrindingRoll.COLUMN_NAME_GRIND_TYPE, "Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums.GrindingTypeEnum, Evmelia.ObroBex.Entities, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null", "DbToGrindingType", true)]
        public Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums.GrindingTypeEnum Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _note = string.Empty;
        [FillerProperty(GrindingRoll.COLUMN_NAME_NOTE)]
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        public GrindingRoll()
        {           
        }

        /// <summary>
        /// Copies the ids, the four measures, the note and the type, then builds a new ToolsetRoll
        /// from the source's one when it is not null and a new Roll from the source's Roll.
        /// EntityStatus is not set here.
        /// </summary>
        public GrindingRoll(GrindingRoll entity)
        {
            _grindId = entity.GrindId;
            _bladeId = entity.BladeId;
            _rollId = entity.RollId;
            _toolsetId = entity.ToolsetId;
            _grindValue = entity.GrindValue;
            _grindTotalValue = entity.GrindTotalValue;
            _grindThickValue = entity.GrindThickValue;
            _grindTotalThickValue = entity.GrindTotalThickValue;
            _note = entity.Note;
            _type = entity.Type;
            _toolsetId = entity.ToolsetId;
            _toolsetRoll = entity.ToolsetRoll != null ? new ToolsetRoll(entity.ToolsetRoll) : null;
            _roll = new Roll(entity.Roll);
        }

        /// <summary>
        /// Clones through the copy constructor, so the clone holds newly built Roll and ToolsetRoll
        /// objects instead of the source's references.
        /// </summary>
        public override Evmelia.ObroBex.Entities.BaseEntity CreateClone()
        {
            return new GrindingRoll(this);
        }
               

        /// <summary>
        /// Read-only from outside; the default and RollBlade constructors leave it null.
        /// </summary>
        protected Roll _roll;
        public virtual Roll Roll
        {
            get { return _roll; }
        }

        protected ToolsetRoll _toolsetRoll;
        public virtual ToolsetRoll ToolsetRoll
        {
            get { return _toolsetRoll; }
        }

        /// <summary>
        /// Builds the entry for a whole roll. It marks it Added, takes RollId and ToolsetId from
        /// the toolset roll, leaves BladeId empty and creates separate Roll and ToolsetRoll objects
        /// from the same source.
        /// </summary>
        public GrindingRoll(ToolsetRoll roll, string grindId)
        {
            EntityStatus = Evmelia.ObroBex.Entities.BaseEntity.EntityStateType.Added;
            _grindId = grindId;
            _rollId = roll.Id;
            _toolsetId = roll.ToolsetId;
            _roll = new Roll(roll);
            _toolsetRoll = new ToolsetRoll(roll);
        }

        /// <summary>
        /// Builds the entry for a blade. It marks it Added, takes the roll id, blade id and toolset
        /// from the blade, and builds a ToolsetRoll from the blade's one, while Roll stays unset.
        /// </summary>
        public GrindingRoll(RollBlade bld, string grindId)
        {
            EntityStatus = Evmelia.ObroBex.Entities.BaseEntity.EntityStateType.Added;
            _grindId = grindId;
            _rollId = bld.RollId;
            _bladeId = bld.Id;
            _toolsetId = bld.Toolset;
            _toolsetRoll = new ToolsetRoll(bld.ToolsetRoll);
        }

        /// <summary>
        /// Equality needs all four ids to match; measures, type and note are ignored, so two
        /// entries for the same grind and roll with different GrindValue compare equal. Null gives
        /// false.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj != null && obj is GrindingRoll)
            {
                GrindingRoll toCheck = (GrindingRoll)obj;
                if (this.GrindId == toCheck.GrindId && this.RollId == toCheck.RollId && this.BladeId == toCheck.BladeId && this.ToolsetId == toCheck.ToolsetId)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Mixes the four ids in the order Equals checks them: start from a fixed value, then for
        /// each id multiply by a fixed prime and XOR in that id's hash. The cast needs unchecked
        /// because 2166136261 is larger than int.MaxValue, so it becomes a negative int start
        /// value.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = unchecked((int)2166136261);
            hash = (hash * 16777619) ^ this.GrindId.GetHashCode();
            hash = (hash * 16777619) ^ this.RollId.GetHashCode();
            hash = (hash * 16777619) ^ this.BladeId.GetHashCode();
            hash = (hash * 16777619) ^ this.ToolsetId.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Returns null for a null input; otherwise it returns a new collection holding each
        /// entry's ToolsetRoll in input order. An entry whose ToolsetRoll is null adds a null
        /// element.
        /// </summary>
        public static EntityCollection<Roll> Cast(EntityCollection<GrindingRoll> rolls)
        {            
            EntityCollection<Roll> collection = null;
            if (rolls != null)
            {
                collection = new EntityCollection<Roll>();
                foreach (GrindingRoll roll in rolls)
                {
                    collection.Add(roll.ToolsetRoll);
                }
            }
            return collection;
        }
    }
}
