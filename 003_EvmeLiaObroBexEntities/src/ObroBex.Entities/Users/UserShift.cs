/*
 * Ties a shift to one user over an optional date range, reusing Shift for the times through its
 * copy constructor. Equality, hashing and Compare switch to UserShiftId. Two users on the same
 * shift, which share IdShift, are therefore different UserShift values, and an instance never
 * equals a plain Shift under its own Equals.
 */
using System;

namespace Evmelia.ObroBex.Entities.Users
{
    public class UserShift : Shift
    {
        private Guid _userShiftId;
        private Guid _userId;
        private DateTime? _dateFrom;
        private DateTime? _dateTo;
        private bool _shiftEnable;

        private string _nameUser = null;

        public string NameUser
        {
            get { return _nameUser; }
            set { _nameUser = value; }
        }

        public Guid UserShiftId
        {
            get { return _userShiftId; }
            set {_userShiftId = value;}
        }

        public Guid UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public DateTime? DateFrom
        {
            get { return _dateFrom; }
            set { _dateFrom = value; }
        }

        public DateTime? DateTo
        {
            get { return _dateTo; }
            set { _dateTo = value; }
        }

        public bool ShiftEnable
        {
            get { return _shiftEnable; }
            set { _shiftEnable = value; }
        }

        /// <summary>
        /// UserShiftId is copied along with the shift data, so CreateClone returns an object equal
        /// to the original.
        /// </summary>
        public UserShift(UserShift copy) : base(copy)
        {
            _userShiftId = copy.UserShiftId;
            _userId = copy.UserId;
            _dateFrom = copy.DateFrom;
            _dateTo = copy.DateTo;
            _shiftEnable = copy.ShiftEnable;
            _nameUser = copy.NameUser;
        }

        /// <summary>
        /// Copies the shift's times and IdShift, then starts the assignment with empty ids, no
        /// dates, an empty user name and ShiftEnable set to true.
        /// </summary>
        public UserShift(Shift parent) : base(parent)
        {
            _userShiftId = Guid.Empty;
            _userId = Guid.Empty;
            _dateFrom = null;
            _dateTo = null;
            _shiftEnable = true;
            _nameUser = string.Empty;
        }

        public UserShift(Shift parent, Guid userShiftId, Guid userId, DateTime? dateFrom, DateTime? dateTo, bool shiftEnable, string userName)
            : base(parent)
        {
            _userShiftId = userShiftId;
            _userId = userId;
            _dateFrom = dateFrom;
            _dateTo = dateTo;
            _shiftEnable = shiftEnable;
            _nameUser = userName;
        }

        /// <summary>
        /// Implicitly runs Shift's parameterless constructor, so all times are empty and IdShift is
        /// Guid.Empty. Because UserShiftId is also empty, every instance built this way equals
        /// every other one until UserShiftId is set.
        /// </summary>
        public UserShift()
        {
            _userShiftId = Guid.Empty;
            _userId = Guid.Empty;
            _dateFrom = null;
            _dateTo = null;
            _shiftEnable = true;
            _nameUser = string.Empty;
        }

        #region Equals, Compare, CreateClone, GetHashCode
        public override BaseEntity CreateClone()
        {
            return new UserShift(this);
        }
        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj != null && obj is UserShift)
            {
                UserShift c = (UserShift)obj;
                result = this.UserShiftId == c.UserShiftId;
            }
            return result;
        }
        public override int GetHashCode()
        {
            return this.UserShiftId.GetHashCode();
        }
        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }
        #endregion
    }
}
