/*
 * Named, enableable group of absence reasons with an enabled date. Reasons is created empty on
 * first read. AddReasons replaces the list with the given collection instead of merging into it,
 * and after passing null the next read creates a new empty list.
 */
using System;

namespace Evmelia.ObroBex.Entities.Timing.Presence
{
	public class AbsenceReasonGroup : BaseEntity {
		#region fields:
		private string _group;
		private bool _enabled;
		private DateTime _enabledDate;
		private EntityCollection<AbsenceReasons> _reasons;
		#endregion
		#region proprieties:
		public DateTime EnabledDate {
			get { return _enabledDate; }
			set { _enabledDate = value; }
		}

		public EntityCollection<AbsenceReasons> Reasons {
			get {
				if (_reasons == null) _reasons = new EntityCollection<AbsenceReasons>();
				return _reasons;
			}
		}

		public string Group {
			get { return _group; }
			set { _group = value; }
		}

		public bool Enabled {
			get { return _enabled; }
			set { _enabled = value; }
		}
		#endregion
		public void AddReasons(EntityCollection<AbsenceReasons> reasonStructure) {
			_reasons = reasonStructure;
		}
	}
}
