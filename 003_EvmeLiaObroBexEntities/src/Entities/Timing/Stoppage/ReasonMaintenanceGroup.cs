/*
 * Links a reason, identified by group name and code, to a user group for one message type. An
 * Options bit mask carries the settings that Priority, IsConfirmRequired, IsEndGroup and
 * IsLongestIdle read and write. Equality and hashing use ReasonCode, ReasonGroup, GroupId and
 * MessageType, but not Options or the loaded Group, so two links that differ only in options count
 * as equal. CreateClone goes through the copy constructor, which copies those keys and Options but
 * not the Group object or the user collection.
 */
using System;
using Evmelia.ObroBex.Entities.Common;
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Timing.Stoppage
{
	/// <summary>
	/// Summary description for ReasonMaintenanceGroup.
	/// </summary>
	public class ReasonMaintenanceGroup : BaseEntityLazyLoadable
	{
        /// <summary>
        /// Bit layout: 0x1 confirm required, 0x2 end group, 0x4 longest idle, 0x20 and 0x40
        /// priority. These are the same values as the OPT_ constants in Advise.
        /// </summary>
        private int _options;

        protected Group _group;
        protected EntityCollection<ReasonMaintenanceUser> _reasonMaintenanceUsers;

        /// <summary>
        /// Reason group
        /// </summary>
        public string ReasonGroup { get; set; }

        /// <summary>
        /// Reason code
        /// </summary>
        public string ReasonCode { get; set; }

        /// <summary>
        /// Group Identifier.
        /// </summary>
        public Guid GroupId { get; set; }

        /// <summary>
        /// Group Name.
        /// </summary>
        public virtual Group Group
        {
            get { return _group; }
            set { _group = value; }
        }

        /// <summary>
        /// Assignment Category.
        /// <summary>
        public ApplicationEnums.MessageType MessageType { get; set; } // Manutenzione o Produzione

        /// <summary>
        /// Group Options.
        /// <summary>
        public int Options
        {
            get { return _options; }
            set { _options = value; }
        }
        
        public virtual EntityCollection<ReasonMaintenanceUser> ReasonMaintenanceUsers
        {
            get { return _reasonMaintenanceUsers; }
            set { _reasonMaintenanceUsers = value; }
        }

		/// <summary>
		/// Initializes a new instance of the ReasonMaintenanceGroup class. 
		/// </summary>
		public ReasonMaintenanceGroup()
			: base()
		{
		}

        public ReasonMaintenanceGroup(ReasonMaintenanceGroup copy)
        {
            this.ReasonGroup = copy.ReasonGroup;
            this.ReasonCode = copy.ReasonCode;
            this.GroupId = copy.GroupId;
            this.MessageType = copy.MessageType;
            // The Group object and ReasonMaintenanceUsers are not copied, so on a copy they stay
            // null until they are assigned.
            this.Options = copy.Options;
        }

        public override BaseEntity CreateClone()
        {
            return new ReasonMaintenanceGroup(this);
        }

        public override bool Equals(object obj)
        {
            if (obj != null && obj is ReasonMaintenanceGroup)
            {
                ReasonMaintenanceGroup g = (ReasonMaintenanceGroup)obj;
                // String == compares values, so null matches only null, and a null code does not
                // equal an empty one.
                return (ReasonCode == g.ReasonCode) &&
                       (ReasonGroup == g.ReasonGroup) && 
                       (GroupId == g.GroupId) && 
                       (MessageType == g.MessageType);
            }                       
            
            return false;
        }

        public override int GetHashCode()
        {           
            // Combines fields in the FNV-1 pattern: start at the offset basis 2166136261, then for
            // each field multiply by the prime 16777619 and XOR in its hash. Null strings are
            // hashed as empty strings, so null and "" get the same hash. This is allowed, because
            // unequal objects may share a hash.
            int hash = unchecked((int)2166136261);
            hash = (hash * 16777619) ^ (this.ReasonCode ?? string.Empty).GetHashCode();
            hash = (hash * 16777619) ^ (this.ReasonGroup ?? string.Empty).GetHashCode();
            hash = (hash * 16777619) ^ this.GroupId.GetHashCode();
            hash = (hash * 16777619) ^ this.MessageType.GetHashCode();
            return hash;
        }

        public override bool Compare(BaseEntity match)
        {
            // Delegates to Equals, so Compare uses the same four keys.
            return this.Equals(match);
        }
        
        /// <summary>
        /// Group priority.
        /// <summary>
        public int Priority
        {
            // Masks bits 0x20 and 0x40 and shifts right by 5. For example, Options 0x61 gives 0x60
            // >> 5 = 3.
            get { return (_options & 0x60) >> 0x5; }
            set 
            {
                // Clears both priority bits first, so that a lower priority does not keep an old
                // bit set. Value 2 sets only 0x40. Values outside 0 to 3, such as 4, leave both
                // bits clear and read back as 0.
                _options &= ~(0x40 + 0x20);
                if(value == 1 || value == 3) _options |= 0x20;
                if(value == 2 || value == 3) _options |= 0x40;
            }
        }

        /// <summary>
        /// Confirm required when reason is selected.
        /// <summary>
        public bool IsConfirmRequired
        {
            get { return (_options & 0x1) > 0; }
            set 
            {
                // Each flag setter sets or clears only its own bit and leaves the other options as
                // they are.
                if (value)
                {
                    _options |= 0x1;
                }
                else
                {
                    _options &= ~0x1;
                }
            }
        }

        /// <summary>
        /// Close previous registrations.
        /// <summary>
        public bool IsEndGroup
        {
            get { return (_options & 0x2) > 0; }
            set
            {
                if (value)
                {
                    _options |= 0x2;
                }
                else
                {
                    _options &= ~0x2;
                }
            }
        }

        /// <summary>
        /// Select LongestIdle user first.
        /// <summary>
        public bool IsLongestIdle
        {
            get { return (_options & 0x4) > 0; }
            set
            {
                if (value)
                {
                    _options |= 0x4;
                }
                else
                {
                    _options &= ~0x4;
                }
            }
        }
	}
}
