/*
 * Represents an application user: identity, login name and password, personal and contact details,
 * language, audit data, profile, manager and audio data, plus collections of groups and granted
 * workcenters. Group membership feeds GroupsList, which is rebuilt from Groups on each read, and
 * CslOfGroups, which is built once and cached. It also feeds the IsAdmin-style checks, which match
 * group names in any letter case. Equality, hashing and Compare use UserId. CreateClone goes
 * through the copy constructor, which rebuilds the group and workcenter collections item by item
 * while sharing Profile and AudioStream.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.Linq;
using Evmelia.ObroBex.Entities.Admin.WorkCenter;

namespace Evmelia.ObroBex.Entities.Users
{
    [DataContract(Namespace = "http://schemas.evmelia.it/User/")]
    public class User : BaseEntityLazyLoadable
    {
        /// <summary>
        /// Static and shared by every User. It starts as a handler that does nothing, so invoking
        /// it has no effect until other code assigns another handler.
        /// </summary>
        public static DiplayUserProc UserDisplayer = new DiplayUserProc(DisplayUserNullProc);

        private Guid _userId;
        private string _username = string.Empty;
        private string _password = string.Empty;
        private string _name = string.Empty;
        private string _surname = string.Empty;
        private string _description = string.Empty;
        private string _phone = string.Empty;
        private string _smsPhone = string.Empty;
        private string _email = string.Empty;
        private byte _languageCode;
        private string _language;
        private DateTime _insDate;
        private string _insUser = string.Empty;
        private bool _enabled;
        private Profile _profile;
        private Guid _manager;
        private string _managerName;
        private DateTime? _modifiedPasswordDate;
        private bool _exipirePassword;
        private byte[] _audioStream;
        private string _cslOfGroups;
        /// <summary>
        /// Has no initializer, and only the copy constructor sets it, so GrantedWorkcenters is null
        /// on a user built by the other constructors.
        /// </summary>
        protected EntityCollection<Workcenter> _grantedWorkcenters;

        protected EntityCollection<Group> _groups = new EntityCollection<Group>();
        protected User _managerEntity = null;

        [DataMember]
        public string IdNum
        {
            get { return _IdNum; }
            set { _IdNum = value; }
        }
        private string _IdNum = string.Empty;

        
        [DataMember]
        public Guid UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }


        [DataMember]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }


        [DataMember]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }


        [DataMember]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }


        [DataMember]
        public string Surname
        {
            get { return _surname; }
            set { _surname = value; }
        }


        /// <summary>
        /// Derived from Name and Surname with a space between. The setter discards the value, so
        /// deserializing this member changes nothing.
        /// </summary>
        [DataMember]
        public string NameSurname
        {
            get { return Name + " " + Surname; }
            set { }
        }
        
        public string SurnameName
        {
            get { return Surname + " " + Name; }
            set { _surname = value; }
        }


        [DataMember]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }


        [DataMember]
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }


        [DataMember]
        public string SmsPhone
        {
            get { return _smsPhone; }
            set { _smsPhone = value; }
        }


        [DataMember]
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }


        [DataMember]
        public byte LangCode
        {
            get { return _languageCode; }
            set { _languageCode = value; }
        }

        [DataMember]
        public string Language
        {
            get { return _language; }
            set { _language = value; }
        }


        [DataMember]
        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }


        [DataMember]
        public string InsUser
        {
            get { return _insUser; }
            set { _insUser = value; }
        }


        [DataMember]
        public bool Enable
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public Profile Profile
        {
            get { return _profile; }
            set { _profile = value; }
        }

        public byte[] AudioStream
        {
            get { return _audioStream; }
            set { _audioStream = value; }
        }


        [DataMember]
        public Guid Manager
        {
            get { return _manager; }
            set { _manager = value; }
        }


        [DataMember]
        public string ManagerName
        {
            get { return _managerName; }
            set { _managerName = value; }
        }

        public virtual User ManagerEntity
        {
            get { return this._managerEntity; }
            set { this._managerEntity = value; }
        }

        public DateTime? ModifiedPasswordDate
        {
            get { return _modifiedPasswordDate; }
            set { _modifiedPasswordDate = value; }
        }

        public bool ExipirePassword
        {
            get { return _exipirePassword; }
            set { _exipirePassword = value; }
        }

        public virtual EntityCollection<Group> Groups
        {
            get { return this._groups; }
            set { this._groups = value; }
        }

        private List<string> _groupList;
        
        /// <summary>
        /// When _groups is non-null, the getter replaces the stored list with the current group
        /// names. A list assigned through the setter is therefore returned only while _groups is
        /// null, as after data-contract deserialization, which runs no constructors or field
        /// initializers.
        /// </summary>
        [DataMember]
        public List<string> GroupsList
        {
            get {
                if (_groups != null) SetGroupList();
                return _groupList;
            }
            set 
            {
                _groupList = value;
            }
        }

        /// <summary>
        /// Built on the first read that finds it empty and then cached, so later changes to Groups
        /// do not show. With no groups it stays empty and is rebuilt on every read.
        /// </summary>
        public string CslOfGroups
        {
            get
            {
                if (string.IsNullOrEmpty(_cslOfGroups)) {
                    SetClsGroup();
                }
                return _cslOfGroups;
            }
        }

        public string CommonName
        {
            get { return _surname + " " + _name + " [" + _username + "]"; }
        }

        public virtual EntityCollection<Workcenter> GrantedWorkcenters
        {
            get { return this._grantedWorkcenters; }
            set { this._grantedWorkcenters = value; }
        }

               
        /// <summary>
        /// All constructors except the copy constructor chain here. It allocates Groups and the
        /// group list, while Language, Profile, dates and GrantedWorkcenters stay at their
        /// defaults.
        /// </summary>
        public User(Guid userid, string username, string password, string name, string surname, byte lang)
        {
            _groups = new EntityCollection<Group>();
            _groupList = new List<string>();
            _userId = userid;
            _username = username;
            _password = password;
            _name = name;
            _surname = surname;
            _languageCode = lang;
        }

        /// <summary>
        /// User() draws a fresh UserId, while the other overloads take the one given; all of them
        /// pass language code 2.
        /// </summary>
        public User() : this(Guid.NewGuid(), string.Empty, string.Empty, string.Empty, string.Empty, 2) { }
        public User(Guid userid) : this(userid, string.Empty, string.Empty, string.Empty, string.Empty, 2) { }
        public User(Guid userid, string name) : this(userid, string.Empty, string.Empty, name, string.Empty, 2) { }
        public User(Guid userid, string name, string surname) : this(userid, string.Empty, string.Empty, name, surname, 2) { }

        /// <summary>
        /// Copies scalar fields directly. Profile and AudioStream are assigned by reference, so the
        /// copy shares that profile object and byte array with the source. ManagerEntity is not
        /// copied, and CslOfGroups is rebuilt on its first read.
        /// </summary>
        public User(User copy)   
        {
            _userId = copy.UserId;
            _username = copy.Username;
            _password = copy.Password;
            _name = copy.Name;
            _surname = copy.Surname;
            _description = copy.Description;
            _phone = copy.Phone;
            _smsPhone = copy.SmsPhone;
            _email = copy.Email;
            _languageCode = copy.LangCode;
            _language = copy.Language;
            _insDate = copy.InsDate;
            _insUser = copy.InsUser;
            _enabled = copy.Enable;
            _profile = copy.Profile;
            _manager = copy.Manager;
            _managerName = copy.ManagerName;
            _audioStream = copy.AudioStream;
            _IdNum = copy.IdNum;
            _modifiedPasswordDate = copy.ModifiedPasswordDate;
            _exipirePassword = copy.ExipirePassword;

            // Each group goes through Group's copy constructor, which keeps IdGroup, so the copied
            // groups compare equal to the originals but are separate objects.
            _groups = new EntityCollection<Group>();
            if (copy.Groups != null)
            {
                foreach (Group item in copy.Groups)
                {
                    this._groups.Add(new Group(item));
                }
            }

            _groupList = new List<string>();
            // Reading copy.GroupsList first rebuilds the source's list from its Groups when those
            // are non-null, so this copies the current names.
            if (copy.GroupsList != null)
            {
                foreach (var item in copy.GroupsList)
                {
                    _groupList.Add(item);
                }
            }

            // Workcenters are rebuilt through Workcenter's copy constructor. A null source
            // collection gives an empty one, so a copy always has a non-null GrantedWorkcenters.
            _grantedWorkcenters = new EntityCollection<Workcenter>();
            if (copy.GrantedWorkcenters != null)
            {
                foreach (Workcenter item in copy.GrantedWorkcenters)
                {
                    this._grantedWorkcenters.Add(new Workcenter(item));
                }
            }
        }

        public override string ToString()
        {
            return this.NameSurname;
        }

        #region IMatchProvider Members

        /// <summary>
        /// Matches only another User, including subclasses such as UnknownUser, that has the same
        /// UserId; GetHashCode uses the same key.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is User && (obj as User).UserId == this.UserId)
                    return true;
                else 
                    return false;
            }
            else
                return false;
        }

        public override int GetHashCode()
        {
            return this.UserId.GetHashCode();
        }

        #endregion

        public override BaseEntity ToBaseEntity()
        {
            return this;
        }

        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        /// <summary>
        /// Compares upper-cased names, so a group named "Administrator" counts. A null Groups or no
        /// matching group gives false.
        /// </summary>
        public bool IsAdmin()
        {
            bool responso = false;
            if (Groups != null)
            {
                responso = Groups.Any(e => e.GroupName.ToUpper() == "ADMINISTRATOR");
            }

            return responso;
        }

        /// <summary>
        /// The loop evaluates the same Any on every pass, so the result is whether any group is
        /// named "PULPITS" in any letter case, and an empty collection gives false. IsWorkcenter
        /// and IsOperator follow the same pattern with their own names.
        /// </summary>
        public bool IsPulpit()
        {
            bool responso = false;
            if (Groups != null)
            {
                foreach (var item in Groups)
                {
                    responso = Groups.Any(e => e.GroupName.ToUpper() == "PULPITS");
                }
            }

            return responso;
        }

        public bool IsWorkcenter()
        {
            bool responso = false;
            if (Groups != null)
            {
                foreach (var item in Groups)
                {
                    responso = Groups.Any(e => e.GroupName.ToUpper() == "WORKCENTER");
                }
            }

            return responso;
        }

        public bool IsOperator()
        {
            bool responso = false;
            if (Groups != null)
            {
                foreach (var item in Groups)
                {
                    responso = Groups.Any(e => e.GroupName.ToUpper() == "OPERATORS");
                }
            }

            return responso;
        }

        public override BaseEntity CreateClone()
        {
            return new User(this);
        }
        public string AuthenticationType
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
        public bool IsAuthenticated
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Starts a new list on each call, so names of removed groups do not linger; the order
        /// follows the Groups collection.
        /// </summary>
        private void SetGroupList()
        {
            _groupList = new List<string>();
            if (Groups != null)
            {
                foreach (Group g in Groups)
                {
                    _groupList.Add(g.GroupName);
                }
            }
        }

        /// <summary>
        /// Appends ";name" for each group in GroupName order and then drops the first character.
        /// For example, groups "Operators" and "Admin" give ";Admin;Operators" and then
        /// "Admin;Operators". It appends to the current value, which CslOfGroups lets it do only
        /// when that value is null or empty.
        /// </summary>
        private void SetClsGroup()
        {
            var grps = Groups.OrderBy("GroupName");

            foreach (Group grp in grps)
            {
                _cslOfGroups += ";" + grp.GroupName;
            }

            //Rimuove il primo ';' all'inizio della stringa
            if (!string.IsNullOrEmpty(_cslOfGroups))
            {
                _cslOfGroups = _cslOfGroups.Substring(1);
            }
        }

        private static void DisplayUserNullProc(User usr)
        {
        }
    }

    /// <summary>
    /// Adds nothing to User; its implicit base call runs User(), so each instance gets a new UserId
    /// and language code 2.
    /// </summary>
    public class UnknownUser : User
    {
        public UnknownUser() { }
    }
}
