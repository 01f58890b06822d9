/*
 * Links one user, by UserId, to a WrkName, with optional begin, end and modification dates and an
 * enabled flag, on a serializable BaseEntity.
 */
using System;

namespace Evmelia.ObroBex.Entities.Admin.Users
{
    // Administration
    [Serializable()]
    public class UserWrkRel : BaseEntity
    {
        private Guid _id;
        private Guid _userId;
        private string _wrkName;
        private DateTime? _beginDate;
        private DateTime? _endDate;
        private DateTime? _modDate;
        private bool _enabled;

        #region Public Properties
        public Guid Id { get { return _id; } set { _id = value; } }
        public Guid UserId { get { return _userId; } set { _userId = value; } }
        public String WrkName { get { return _wrkName; } set { _wrkName = value; } }
        public DateTime? BeginDate { get { return _beginDate; } set { _beginDate = value; } }
        public DateTime? EndDate { get { return _endDate; } set { _endDate = value; } }
        public DateTime? ModDate { get { return _modDate; } set { _modDate = value; } }
        public bool Enabled{ get { return _enabled; } set { _enabled = value; } }
        #endregion

        /// <summary>
        /// Each new instance gets a fresh random Id and starts enabled. The three dates stay null,
        /// and UserId stays Guid.Empty until set.
        /// </summary>
        public UserWrkRel()
            : base()
        {
            _id = Guid.NewGuid();
            _enabled = true;
        }
    }
}
