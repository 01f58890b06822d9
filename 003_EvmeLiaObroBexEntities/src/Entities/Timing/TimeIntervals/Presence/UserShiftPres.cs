/*
 * User extended with the shifts assigned to them, a selected shift with its computed start and
 * end, and a list of that user's presences.
 */
using System;
using Evmelia.ObroBex.Entities.Timing;
using Evmelia.ObroBex.Entities.Users;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Common;

namespace Evmelia.ObroBex.Entities.Timing.Presence {
	[DataContract(Namespace ="http://schemas.evmelia.it/UserShiftPres/")]
	public class UserShiftPres : User {

		#region private fields:
		private EntityCollection<Shift> _userShift;
		private Shift _shift;
		private DateTime _startShiftSelect;
		private DateTime _endShiftSelect;
		/// <summary>
		/// Initialised here so both constructors start with an empty, non-null presence list.
		/// </summary>
		private EntityCollection<UserPresence> _userPresence = new EntityCollection<UserPresence>();
		#endregion
		#region properaties:
		public EntityCollection<Shift> UserShift {
			get { return _userShift; }
			set { _userShift = value; }
		}

		public Shift Shift {
			get { return _shift; }
			set { _shift = value; }
		}

		public DateTime StartShiftSelect {
			get { return _startShiftSelect; }
			set { _startShiftSelect = value; }
		}

		public DateTime EndShiftSelect {
			get { return _endShiftSelect; }
			set { _endShiftSelect = value; }
		}

		public EntityCollection<UserPresence> UserPresence {
			get { return _userPresence; }
			set { _userPresence = value; }
		}
		#endregion

		/// <summary>
		/// Stores the shift, then Shift.GetShiftDT computes its start and end from
		/// shift.ShiftInString and dateserver and writes them straight into the two selection
		/// fields through out parameters.
		/// </summary>
		public void SetShiftSelected(Shift shift, DateTime dateserver) {
			Shift = shift;
			bool error = Shift.GetShiftDT(shift.ShiftInString, dateserver, out _startShiftSelect, out _endShiftSelect);
		}

		#region constructors:
		public UserShiftPres() {
			_startShiftSelect = DateTime.MinValue;
		}

		public UserShiftPres(User usr)
			: base(usr) {
		}
		#endregion

	}
}
