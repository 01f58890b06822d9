/*
 * Gathers the source intervals of one working period into four typed lists: operations, stoppages,
 * user presences and workcenter scheduler times. AddOriginTime and RemoveOriginTime route a
 * BaseTimeInterval to its list by runtime type, so subclasses such as Absence land in the presence
 * list. Each list stays null until its first element arrives, so readers must check for null.
 * Clone goes through the copy constructor.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Timing.Workcenter;
using Evmelia.ObroBex.Entities.Common;
using Evmelia.ObroBex.Entities.Common.Timing;

namespace Evmelia.ObroBex.Entities.Timing.Opr {
	public class WorkingTime : BaseTimeInterval, ICloneable {
    #region properties:
    private EntityCollection<OperationTime> _oprTimes;
		private EntityCollection<Timing.Stoppage.Stop> _stpTimes;
		private EntityCollection<Timing.Presence.UserPresence> _usrTimes;
		private EntityCollection<WorkcenterSchedulerTime> _wrkSchedTimes;

    /// <summary>
    /// Hides the inherited EntityId inside this class: reads give Guid.Empty and writes are
    /// dropped. Lookups in RemoveOriginTime use the elements' own EntityId, not this one.
    /// </summary>
    private new Guid EntityId {
			get { return  Guid.Empty; }
			set { 
			}
		}

    public EntityCollection<WorkcenterSchedulerTime> WrkSchedTimes {
      get { return _wrkSchedTimes; }
      set { _wrkSchedTimes = value; }
    }

    public EntityCollection<OperationTime> OprTimes {
			get { return _oprTimes; }
			set { _oprTimes = value; }
		}

    public EntityCollection<Timing.Stoppage.Stop> StpTimes {
			get { return _stpTimes; }
			set { _stpTimes = value; }
		}

    public EntityCollection<Timing.Presence.UserPresence> UsrTimes {
			get { return _usrTimes; }
			set { _usrTimes = value; }
		}
		#endregion

		#region constructors;
		public WorkingTime()
			: base() {
		}
		/// <summary>
		/// Each non-null source list becomes a new collection filled from it, so adding or removing
		/// entries on the copy leaves the source's lists unchanged; lists that are null in the
		/// source stay null.
		/// </summary>
		public WorkingTime(WorkingTime src)
			: base(src) {
			if (src.OprTimes != null) {
				_oprTimes = new EntityCollection<OperationTime>();
				_oprTimes.AddRange(src.OprTimes);
			}
			if (src.StpTimes != null) {
				_stpTimes = new EntityCollection<Timing.Stoppage.Stop>();
				_stpTimes.AddRange(src.StpTimes);
			}
			if (src.UsrTimes != null) {
				_usrTimes = new EntityCollection<Timing.Presence.UserPresence>();
				_usrTimes.AddRange(src.UsrTimes);
			}
			if (src.WrkSchedTimes != null) {
				_wrkSchedTimes = new EntityCollection<WorkcenterSchedulerTime>();
				_wrkSchedTimes.AddRange(src.WrkSchedTimes);
			}
		}

		#endregion

		#region ICloneable Members

		public object Clone() {
			return new WorkingTime(this);
		}
		#endregion

		#region public methods:
		/// <summary>
		/// Creates the target list on first use; an interval of any other type, or null, matches no
		/// branch and is ignored without error.
		/// </summary>
		public void AddOriginTime(BaseTimeInterval time) {
			if (time is OperationTime) {
				if (_oprTimes == null)
					_oprTimes = new EntityCollection<OperationTime>();
				_oprTimes.Add((OperationTime)time);
			} else if (time is Timing.Stoppage.Stop) {
				if (_stpTimes == null)
					_stpTimes = new EntityCollection<Timing.Stoppage.Stop>();
				_stpTimes.Add((Timing.Stoppage.Stop)time);
			} else if (time is Timing.Presence.UserPresence) {
				if (_usrTimes == null)
					_usrTimes = new EntityCollection<Timing.Presence.UserPresence>();
				_usrTimes.Add((Timing.Presence.UserPresence)time);
			} else if (time is WorkcenterSchedulerTime) {
				if (_wrkSchedTimes == null)
					_wrkSchedTimes = new EntityCollection<WorkcenterSchedulerTime>();
				_wrkSchedTimes.Add((WorkcenterSchedulerTime)time);
			}
		}
		/// <summary>
		/// Removes only the first entry whose EntityId equals the given interval's, then stops. A
		/// missing list or no match does nothing, and a list emptied here stays an empty collection
		/// rather than becoming null.
		/// </summary>
		public void RemoveOriginTime(BaseTimeInterval time) {
			if (time is OperationTime) {
				if (_oprTimes != null) {
					for (int i = 0; i < _oprTimes.Count; i++) {
						if (_oprTimes[i].EntityId == time.EntityId) {
							_oprTimes.RemoveAt(i);
							return;
						}
					}
				}
			}
			else if (time is Timing.Stoppage.Stop) {
				if (_stpTimes != null) {
					for (int i = 0; i < _stpTimes.Count; i++) {
						if (_stpTimes[i].EntityId == time.EntityId) {
							_stpTimes.RemoveAt(i);
							return;
						}
					}
				}
			}
			else if (time is Timing.Presence.UserPresence) {
				if (_usrTimes != null) {
					for (int i = 0; i < _usrTimes.Count; i++) {
						if (_usrTimes[i].EntityId == time.EntityId) {
							_usrTimes.RemoveAt(i);
							return;
						}
					}
				}
			}
			else if (time is WorkcenterSchedulerTime) {
				if (_wrkSchedTimes != null) {
					for (int i = 0; i < _wrkSchedTimes.Count; i++) {
						if (_wrkSchedTimes[i].EntityId == time.EntityId) {
							_wrkSchedTimes.RemoveAt(i);
							return;
						}
					}
				}
			}
		}
		#endregion

	}
}
