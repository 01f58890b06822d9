/*
 * Records one presence of a user on a workcenter: who it is, from Start to an optional End, with
 * type, reason group, reason, note, shift as an object and as text, shift leader and number of
 * operators. The constructors only fill fields, each longer one adding shift-leader data, and the
 * copy constructor backs CreateClone. Identity rests only on PresenceId: Equals, GetHashCode and
 * Compare ignore every other field, so two records with the same id count as the same presence
 * even when their times or reasons differ.
 */
using System;
using Evmelia.ObroBex.Entities.Users;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Common.Timing;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Common.Timing
{
    [DataContract(Namespace = "http://schemas.evmelia.it/UserPres/")]
    public class UserPres : BaseEntity
    {
        #region private fields

        private Guid _presenceId;
        private String _user;
        private Guid _userId;
        private String _workcenter;
        private DateTime _start;
        private Nullable<DateTime> _end;
        private String _type;
        private String _reasonGroup;
        private String _reason;
        private String _note;

        private Shift _shift;
        /// <summary>
        /// Text form of the shift, stored separately from Shift; nothing here keeps the two in
        /// step.
        /// </summary>
        private String _shiftInString;
        private Guid _shiftLeaderId;
        private String _shiftLeader;
        /// <summary>
        /// The initializer runs before every constructor body, so instances built without
        /// numOperators, including by the parameterless and the first constructor, count one
        /// operator.
        /// </summary>
        private Int16 _numberOfOperators = 1;

        #endregion

        public String ShiftInString
        {
            get { return _shiftInString; }
            set { _shiftInString = value; }
        }

        public Shift Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        #region public properties

        public Guid PresenceId
        {
	        get { return this._presenceId; }
	        set { _presenceId = value; }
        }

        public Guid UserId
        {
	        get { return this._userId; }
	        set { _userId = value; }
        }

        public String Reason
        {
	        get { return this._reason; }
	        set { _reason = value; }
        }

        public String Note
        {
	        get { return this._note; }
	        set { _note = value; }
        }

        public String User
        {
	        get { return this._user; }
	        set { _user = value; }
        }

        public String Workcenter
        {
	        get { return this._workcenter; }
	        set { _workcenter = value; }
        }

        public DateTime Start
        {
	        get { return this._start; }
	        set { _start = value; }
        }

        public Nullable<DateTime> End
        {
	        get { return this._end; }
	        set { _end = value; }
        }

        public String Type
        {
	        get { return this._type; }
	        set { _type = value; }
        }

        public String ReasonGroup
        {
	        get { return this._reasonGroup; }
	        set { _reasonGroup = value; }
        }

        public Guid ShiftLeaderId
        {
	        get { return this._shiftLeaderId; }
	        set { _shiftLeaderId = value; }
        }

        public String ShiftLeader
        {
	        get { return this._shiftLeader; }
	        set { _shiftLeader = value; }
        }

        public Int16 NumberOfOperators {
            get { return _numberOfOperators; }
            set { _numberOfOperators = value; }
        }

        #endregion

        /// <summary>
        /// Leaves ShiftLeaderId as Guid.Empty, ShiftLeader null and NumberOfOperators at 1.
        /// </summary>
        public UserPres(Guid id, String user, String wrkName, DateTime start, Nullable<DateTime> end, String type, String reason, String note, String reasonGroup, String shiftInString, Guid userId, Shift shift)
        {
            _presenceId = id;
            _user = user;
            _workcenter = wrkName;
            _start = start;
            _end = end;
            _type = type;
            _reason = reason;
            _reasonGroup = reasonGroup;
            _note = note;
            _shiftInString = shiftInString;
            _userId = userId;
            _shift = shift;
        }

        /// <summary>
        /// Adds the shift leader's name and the operator count; ShiftLeaderId stays Guid.Empty.
        /// </summary>
        public UserPres(Guid id, String user, String wrkName, DateTime start, Nullable<DateTime> end, String type, String reason, String note, String reasonGroup, String shiftInString, Guid userId, Shift shift, String shiftLeader, Int16 numOperators)
        {
            _presenceId = id;
            _user = user;
            _workcenter = wrkName;
            _start = start;
            _end = end;
            _type = type;
            _reason = reason;
            _reasonGroup = reasonGroup;
            _note = note;
            _shiftInString = shiftInString;
            _userId = userId;
            _shift = shift;
            _shiftLeader = shiftLeader;
            _numberOfOperators = numOperators;
        }

        /// <summary>
        /// Fills every field; it is the only value constructor that sets ShiftLeaderId.
        /// </summary>
        public UserPres(Guid id, String user, String wrkName, DateTime start, Nullable<DateTime> end, String type, String reason, String note, String reasonGroup, String shiftInString, Guid userId, Shift shift, Guid shiftLeaderId, String shiftLeader, Int16 numOperators)
        {
            _presenceId = id;
            _user = user;
            _workcenter = wrkName;
            _start = start;
            _end = end;
            _type = type;
            _reason = reason;
            _reasonGroup = reasonGroup;
            _note = note;
            _shiftInString = shiftInString;
            _userId = userId;
            _shift = shift;
            _shiftLeaderId = shiftLeaderId;
            _shiftLeader = shiftLeader;
            _numberOfOperators = numOperators;
        }

        /// <summary>
        /// Leaves PresenceId at Guid.Empty, so all records built this way and never given an id are
        /// equal to each other.
        /// </summary>
        public UserPres()
        { }

        /// <summary>
        /// Copies each of the fifteen fields through the public properties; copy must not be null.
        /// </summary>
        public UserPres(UserPres copy)
        {
            _presenceId = copy.PresenceId;
            _user = copy.User;
            _workcenter = copy.Workcenter;
            _start = copy.Start;
            _end = copy.End;
            _type = copy.Type;
            _reason = copy.Reason;
            _reasonGroup = copy.ReasonGroup;
            _note = copy.Note;
            _shiftInString = copy.ShiftInString;
            _userId = copy.UserId;
            _shift = copy.Shift;
            _shiftLeaderId = copy.ShiftLeaderId;
            _shiftLeader = copy.ShiftLeader;
            _numberOfOperators = copy.NumberOfOperators;
        }

        public override BaseEntity CreateClone()
        {
            // Builds the clone with the copy constructor, so it equals the original under Equals.
            return new UserPres(this);
        }

        public override bool Equals(object obj)
        {
            bool eq = false;

            // A null argument or any object that is not a UserPres gives false; instances of a
            // subclass also pass this type test.
            if (obj is UserPres)
            {
                eq = ((UserPres)obj).PresenceId == _presenceId;
            }

            return eq;
        }

        public override int GetHashCode()
        {
            // Hashes the same key that Equals compares, so equal records fall in the same bucket
            // in dictionaries and sets.
            return PresenceId.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            // Delegates to Equals, so a record with the same PresenceId but a different End or
            // Reason still matches.
            return this.Equals(match);
        }
    }
}
