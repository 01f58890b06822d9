/*
 * Extends Shift with the data of a shift scheduled on one work resource: its own id, a name,
 * optional from and to dates, an enabled flag, an order, a deleted flag and a working-day start
 * time. Identity is IdWrkShift alone, used by Equals, GetHashCode and Compare. The copy
 * constructor copies every field declared here and passes the copy to the Shift constructor. The
 * constructors that start from a plain Shift fill in defaults for the fields declared here.
 */
using System;

namespace Evmelia.ObroBex.Entities.Users
{
	/// <summary>
	/// Classe che rappresenta lo shift di lavoro programmato per una data risorsa
	/// </summary>
	public class WorkcenterShift : Shift
	{
		Guid _idWrkShift;
		string _wrkName;
		DateTime? _dateFrom;
		DateTime? _dateTo;
		bool _shiftEnable;
        short _order;
        bool _deleted;


        public bool Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        public short Order
        {
            get { return _order; }
            set { _order = value; }
        }

        public Guid IdWrkShift
		{
			get { return _idWrkShift; }
			set {  _idWrkShift = value; }
		}

		public string WrkName
		{
			get { return _wrkName; }
			set {  _wrkName = value; }
		}

		public DateTime? DateFrom
		{
			get { return _dateFrom; }
			set {  _dateFrom = value; }
		}

		public DateTime? DateTo
		{
			get { return _dateTo; }
			set {  _dateTo = value; }
		}

		public bool ShiftEnable
		{
			get { return _shiftEnable; }
			set {  _shiftEnable = value; }
		}

        /// <summary>
        /// Null until it is set. Neither constructor that starts from a Shift assigns it.
        /// </summary>
        protected string _startWorkingDayTime = null;

        public virtual string StartWorkingDayTime
        {
            get
            {
                return _startWorkingDayTime;
            }
            set
            {
                _startWorkingDayTime = value;
            }
        }
        
        public override bool Equals(object obj)
		{
			bool val = false;
			// Returns false for null or for any non-WorkcenterShift. Otherwise only IdWrkShift is
			// compared.
			if (obj != null && obj is WorkcenterShift)
			{
				WorkcenterShift match = (WorkcenterShift) obj;
				val = this.IdWrkShift == match.IdWrkShift;
			}
			return val;
        }

		public override int GetHashCode()
		{
			// Hashes only IdWrkShift, to stay consistent with Equals.
			return this.IdWrkShift.GetHashCode();
		}
				
		public override bool Compare(BaseEntity match)
		{
			return this.Equals(match);
		}

        /// <summary>
        /// Default constructor
        /// </summary>
		public WorkcenterShift()
			: base()
		{
		}

		/// <summary>
		/// Copies all eight fields declared here, including Deleted and StartWorkingDayTime, so the
		/// clone is a full copy at this level.
		/// </summary>
		public WorkcenterShift(WorkcenterShift copy)
			: base(copy)
		{
			this._idWrkShift = copy.IdWrkShift;
			this._wrkName = copy.WrkName;
			this._dateFrom = copy.DateFrom;
			this._dateTo = copy.DateTo;
			this._shiftEnable = copy.ShiftEnable;
            this._order = copy.Order;
            this._deleted = copy.Deleted;
            this._startWorkingDayTime = copy.StartWorkingDayTime;
		}

		/// <summary>
		/// Defaults: empty id and name, no dates, enabled, order 1, not deleted. The parent's
		/// ColoreInInt is assigned here after base(parent) runs.
		/// </summary>
		public WorkcenterShift(Shift parent)
			: base(parent)
		{
            this._idWrkShift = Guid.Empty;
            this._wrkName = String.Empty;
            this._dateFrom = null;
            this._dateTo = null;
            this._shiftEnable = true;
            this._order = 1;
            this._deleted = false;
            this.ColoreInInt = parent.ColoreInInt;
		}

		/// <summary>
		/// Uses the given id, name, dates and enabled flag, and sets order 1 and not deleted.
		/// Unlike the one-argument constructor, it does not assign ColoreInInt here.
		/// </summary>
		public WorkcenterShift(Shift parent, Guid idWrkShift, string wrkName, DateTime? dateFrom, DateTime? dateTo, bool shiftEnable)
			: base(parent)
		{
			this._idWrkShift = idWrkShift;
			this._wrkName = wrkName;
			this._dateFrom = dateFrom;
			this._dateTo = dateTo;
			this._shiftEnable = shiftEnable;
            _order = 1;
            _deleted = false;
		}
		
		/// <summary>
		/// Cloning uses the copy constructor, so the clone carries the same IdWrkShift and is Equal
		/// to the original.
		/// </summary>
		public override BaseEntity CreateClone()
		{
			return new WorkcenterShift(this);
		}
	}
}
