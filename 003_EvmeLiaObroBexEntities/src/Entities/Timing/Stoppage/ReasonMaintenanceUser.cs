/*
 * Assigns one user to a reason, identified by group name and code, within a user group and for one
 * message type. Index holds the entry's position in a collection. Equality and hashing combine
 * ReasonCode, ReasonGroup, GroupId, MessageType and UserId. Index and the loaded Group and User
 * objects take no part in them. CreateClone copies the key fields and Index through the copy
 * constructor, but not the Group or User references.
 */
using System;
using Evmelia.ObroBex.Entities.Common;
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Timing.Stoppage
{
	/// <summary>
	/// Summary description for ReasonMaintenanceUser.
	/// </summary>
	public class ReasonMaintenanceUser : BaseEntityLazyLoadable
	{           
        protected Group _group;
        /// <summary>
        /// These are filled separately from GroupId and UserId. Nothing here keeps them in step
        /// with those ids.
        /// </summary>
        protected User _user;        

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
        /// </summary>
        public ApplicationEnums.MessageType MessageType { get; set; } // Manutenzione o Produzione

        /// <summary>
        /// User Identifier.
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// User Name.
        /// </summary>
        public virtual User User
        {
            get { return _user; }
            set { _user = value; }
        }

        /// <summary>
        /// Collection index.
        /// </summary>
        public Int32 Index { get; set; }
        
		/// <summary>
		/// Initializes a new instance of the ReasonMaintenanceUser class. 
		/// </summary>
		public ReasonMaintenanceUser()
			: base()
		{
		}

        public ReasonMaintenanceUser(ReasonMaintenanceUser copy)
        {
            this.ReasonGroup = copy.ReasonGroup;
            this.ReasonCode = copy.ReasonCode;
            this.GroupId = copy.GroupId;
            this.UserId = copy.UserId;
            this.MessageType = copy.MessageType;
            // Group and User are not copied, so a clone must have them loaded again.
            this.Index = copy.Index;                    
        }

        public override BaseEntity CreateClone()
        {
            return new ReasonMaintenanceUser(this);
        }

        public override bool Equals(object obj)
        {
            if (obj != null && obj is ReasonMaintenanceUser)
            {
                ReasonMaintenanceUser g = (ReasonMaintenanceUser)obj;
                // Index is not compared, so the same user at two positions counts as the same
                // entry.
                return (ReasonCode == g.ReasonCode) &&
                       (ReasonGroup == g.ReasonGroup) &&
                       (GroupId == g.GroupId) &&
                       (MessageType == g.MessageType) &&
                       (g.UserId == this.UserId);
            }

            return false;
        }

        public override int GetHashCode()
        {           
            // Same FNV-1 pattern as ReasonMaintenanceGroup, with UserId added as a fifth field.
            // Null strings are hashed as empty strings.
            int hash = unchecked((int)2166136261);
            hash = (hash * 16777619) ^ (this.ReasonCode ?? string.Empty).GetHashCode();
            hash = (hash * 16777619) ^ (this.ReasonGroup ?? string.Empty).GetHashCode();
            hash = (hash * 16777619) ^ this.GroupId.GetHashCode();
            hash = (hash * 16777619) ^ this.MessageType.GetHashCode();
            hash = (hash * 16777619) ^ this.UserId.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Delegates to Equals, so Compare uses the five key fields.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            return this.Equals(match);
        }
	}
}
