/*
 * Holds a user group: its identity and name, audit data, two permission collections, and a set of
 * notification and maintenance fields that particular constructors fill in. Every constructor
 * except the copy constructor chains to the four-argument one, which allocates both permission
 * collections and sets the group type to None, so other fields keep their defaults unless a
 * constructor sets them. Equality, hashing and Compare all go by IdGroup. CreateClone goes through
 * the copy constructor, which duplicates Permissions item by item but shares the items of
 * PermissionsList. Only Enabled, IdGroup, GroupName and PermissionsList carry DataMember, so they
 * are the only values a data-contract serializer writes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Base.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Users
{
    [DataContract(Namespace = "http://schemas.evmelia.it/Group/")]
    public class Group : BaseEntityLazyLoadable
    {
        private bool _groupMaintsql;
        
        private DateTime _modDate;
        private Guid _idGroup;
        private bool _enabled;
        private string _reasonCode;
        private string _groupp;


        private string _reasonDescr;

        private string _parentCode;

        private decimal _failure;

        private decimal _callMaint;

        private bool _failuresql;

        private bool _callMaintsql;

        private bool _mail;

        private bool _tel;

        private bool _elSysMess;

        /// <summary>
        /// Permissions and PermissionsList are separate collections; nothing in this class keeps
        /// them in step, and only the list is serialized.
        /// </summary>
        private EntityCollection<GroupPermission> _permission;
        private UserGroupTypeEnum _groupType;
        private List<GroupPermission> _permissionsList;


        public UserGroupTypeEnum GroupType
        {
            get { return _groupType; }
            set { _groupType = value; }
        }

        public decimal callMaint
        {
            get { return _callMaint; }
            set { _callMaint = value; }
        }
        
        public bool callMaintsql
        {
            get { return _callMaintsql; }
            set { _callMaintsql = value; }
        }

        public bool mail
        {
            get { return _mail; }
            set { _mail = value; }
        }

        public bool tel
        {
            get { return _tel; }
            set { _tel = value; }
        }

        public bool elSysMess
        {
            get { return _elSysMess; }
            set { _elSysMess = value; }
        }

        public decimal failure
        {
            get { return _failure; }
            set { _failure = value; }
        }

        public bool failuresql
        {
            get { return _failuresql; }
            set { _failuresql = value; }
        }

        public string parentCode
        {
            get { return _parentCode; }
            set { _parentCode = value; }
        }

        public string message
        {
            get { return _message; }
            set { _message = value; }
        }

        public string groupp
        {
            get { return _groupp; }
            set { _groupp = value; }
        }

        public string reasonDescr
        {
            get { return _reasonDescr; }
            set { _reasonDescr = value; }
        }
        

        public string reasonCode
        {
            get { return _reasonCode; }
            set { _reasonCode = value; }
        }

        [DataMember]
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        [DataMember]
        public Guid IdGroup
        {
            get { return _idGroup; }
            set { _idGroup = value; }
        }

        /// <summary>
        /// Starts at 0 and changes only through GroupMaint, the decimal constructor or the copy
        /// constructor.
        /// </summary>
        private decimal _groupMaint = 0;

        private string _groupName = string.Empty;
        [DataMember]
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        /// <summary>
        /// Unlike the reason and parent strings, which start null, the message starts as an empty
        /// string.
        /// </summary>
        private string _message = string.Empty;

        public decimal GroupMaint
        {
            get { return _groupMaint; }
            set { _groupMaint = value; }
        }

        public bool GroupMaintsql
        {
            get { return _groupMaintsql; }
            set { _groupMaintsql = value; }
        }

        private string _modUser = string.Empty;
        public string ModUser
        {
            get { return _modUser; }
            set { _modUser = value; }
        }

        public DateTime ModDate
        {
            get { return _modDate; }
            set { _modDate = value; }
        }

        public virtual EntityCollection<GroupPermission> Permissions
        {
            get { return this._permission; }
            set { this._permission = value; }
        }

        [DataMember]
        public List<GroupPermission> PermissionsList
        {
            get { return _permissionsList; }
            set { _permissionsList = value; }
        }

        /// <summary>
        /// Allocates empty permission collections, so a group built through any chained constructor
        /// has non-null Permissions and PermissionsList until a setter assigns null.
        /// </summary>
        public Group(Guid idgroup, string name, DateTime moddata, string moduser)
        {
            _permission = new EntityCollection<GroupPermission>();
            _permissionsList = new List<GroupPermission>();
            this.IdGroup = idgroup;
            this.GroupName = name;
            this.ModDate = moddata;
            this.ModUser = moduser;
            GroupType = new UserGroupTypeEnum(UserGroupType.None);
        }

        /// <summary>
        /// Each of these overloads draws a fresh Guid and stamps ModDate with the local time, so
        /// groups built this way differ under Equals.
        /// </summary>
        public Group() : this(Guid.NewGuid(), string.Empty, DateTime.Now, string.Empty) { }
        /// <summary>
        /// The decimal and bool overloads differ only in which maintenance field they fill:
        /// Group(5m) sets GroupMaint to 5, and Group(true) sets GroupMaintsql.
        /// </summary>
        public Group(decimal grp) : this(Guid.NewGuid(), string.Empty, DateTime.Now, string.Empty) { this.GroupMaint = grp; }
        public Group(bool grp) : this(Guid.NewGuid(), string.Empty, DateTime.Now, string.Empty) { this.GroupMaintsql = grp; }

        public Group(Guid grp, string name) : this(grp, name, DateTime.Now, string.Empty) { }

        /// <summary>
        /// Fills the message and contact flags and leaves the reason, failure and maintenance
        /// fields at their defaults.
        /// </summary>
        public Group(string name, string message, bool mail, bool tel , bool elSysMess) : this(Guid.NewGuid(), name, DateTime.Now, string.Empty)
        {
            this.GroupName = name;
            this.message = message;
            this.mail = mail;
            this.tel = tel;
            this.elSysMess = elSysMess;
        }

        /// <summary>
        /// Overload resolution on the last two arguments chooses between this decimal form, which
        /// fills failure and callMaint, and the bool form below, which fills failuresql and
        /// callMaintsql. GroupName stays empty in both forms.
        /// </summary>
        public Group(string reasonCode, string groupp, string reasonDescr, string parentCode, decimal failure, decimal callMaint) : this(Guid.NewGuid(), string.Empty, DateTime.Now, string.Empty)
        {
            this.reasonCode = reasonCode;
            this.groupp = groupp;
            this.reasonDescr = reasonDescr;
            this.parentCode = parentCode;
            this.failure = failure;
            this.callMaint = callMaint;
        }

        public Group(string reasonCode, string groupp, string reasonDescr, string parentCode, bool failure, bool callMaint) : this(Guid.NewGuid(), string.Empty, DateTime.Now, string.Empty)
        {
            this.reasonCode = reasonCode;
            this.groupp = groupp;
            this.reasonDescr = reasonDescr;
            this.parentCode = parentCode;
            this.failuresql = failure;
            this.callMaintsql = callMaint;
        }

        /// <summary>
        /// Does not chain to another Group constructor, so every field is copied here, including
        /// IdGroup, which keeps the copy equal to its source.
        /// </summary>
        public Group(Group copy)
        {
            this._groupMaint = copy.GroupMaint;
        

            this._groupMaintsql = copy.GroupMaintsql;
            this._groupName = copy.GroupName;
            this._message = copy.message;
            this._modUser = copy.ModUser;
            this._modDate = copy.ModDate;
            this._idGroup = copy.IdGroup;
            this._enabled = copy.Enabled;
            this._reasonCode = copy.reasonCode;
            this._groupp = copy.groupp;
            this._reasonDescr = copy.reasonDescr;
            this._parentCode = copy.parentCode;
            this._failure = copy.failure;
            this._callMaint = copy.callMaint;
            this._failuresql = copy.failuresql;
            this._callMaintsql = copy.callMaintsql;
            this._mail = copy.mail;
            this._tel = copy.tel;
            this._elSysMess = copy.elSysMess;
            this._groupType = copy.GroupType;

            // Each permission is rebuilt through GroupPermission's copy constructor, so adding or
            // removing entries on the clone leaves the source collection untouched. A null source
            // collection yields an empty one.
            this._permission = new EntityCollection<GroupPermission>();
            if (copy.Permissions != null)
            {
                foreach (GroupPermission item in copy.Permissions)
                {
                    this._permission.Add(new GroupPermission(item));
                }
            }

            // Here only the list itself is new: its elements are the same GroupPermission
            // references as in the source.
            _permissionsList = new List<GroupPermission>();
            if (copy.PermissionsList != null)
            {
                foreach (var item in copy.PermissionsList)
                {
                    _permissionsList.Add(item);
                }
            }
        }

        /// <summary>
        /// Two groups are equal when their IdGroup values match, whatever their names or
        /// permissions. GetHashCode uses the same key, so hashed collections stay consistent with
        /// Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is Group)
            {
                Group c = (Group)obj;
                if (c.IdGroup == this.IdGroup)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        public override int GetHashCode()
        {
            return this.IdGroup.GetHashCode();
        }

        #region IMatchProvider Members

        /// <summary>
        /// Delegates to Equals, so a match means the same IdGroup.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        #endregion

        /// <summary>
        /// Returns a new Group built by the copy constructor, so the clone carries the same IdGroup
        /// and equals this instance.
        /// </summary>
        public override BaseEntity CreateClone()
        {
            return new Group(this);
        }
    }
}
