/*
 * Presence time interval for a user. The base interval holds the id, workcenter, start and end;
 * this class adds the user, type code, reason, note, shift text and the Op, Opr and TimeOp values.
 * WorkingTime collects it in its presence list, and Absence, OverTime and PresenceForSearch derive
 * from it.
 */
using System;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.Common;
using Evmelia.ObroBex.Entities.Common.Timing;

namespace Evmelia.ObroBex.Entities.Timing.Presence {
	public class UserPresence : BaseTimeInterval {
		#region private fields
		private string _user;
		private Guid _userId;
		private string _userName;
		/// <summary>
		/// Possibili valori: 
		/// - ABSE
		/// - OVER
		/// - PRES
		/// </summary>
		private string _type;
		private string _reasonGroup;
		private string _reason;
		private string _note;
		private string _shift;
		// Task order and relative operation
		private string _po;
		private string _opr;
		private short _timePo;

		#endregion
		#region properties:
		/// <summary>
		/// Stored in _timePo, while Op below is stored in _po; the constructor fills them from
		/// timeOp and op.
		/// </summary>
		public short TimeOp {
			get { return _timePo; }
			set { _timePo = value; }
		}
		public string Op {
			get { return _po; }
			set { _po = value; }
		}
		public string Opr {
			get { return _opr; }
			set { _opr = value; }
		}

		public string Shift {
			get { return _shift; }
			set { _shift = value; }
		}

		/// <summary>
		/// Alias for the base EntityId rather than a separate field, so setting either one changes
		/// both.
		/// </summary>
		public Guid PresenceId {
			get { return EntityId; }
			set { EntityId = value; }
		}
		public Guid UserId {
			get { return _userId; }
			set { _userId = value; }
		}
		public string Reason {
			get { return _reason; }
			set { _reason = value; }
		}

		public string Note {
			get { return _note; }
			set { _note = value; }
		}

		public string User {
			get { return _user; }
			set { _user = value; }
		}
		public string Type {
			get { return _type; }
			set { _type = value; }
		}
		public string ReasonGroup {
			get { return _reasonGroup; }
			set { _reasonGroup = value; }
		}
		public string UserName {
			get { return _userName; }
			set { _userName = value; }
		}
		#endregion
    #region constructors
    /// <summary>
    /// Passes id to the base as the entity id, so it becomes PresenceId; Type comes from the
    /// argument with no default.
    /// </summary>
    public UserPresence(Guid id, string user, string wrkName, DateTime start, DateTime? end, string type, string reason, string note, string reasonGroup, string shift, string op, string opr, short timeOp, Guid userId, string userName)
      : base(id, wrkName, start, end) {
      _user = user;
      _type = type;
      _reason = reason;
      _note = note;
      _reasonGroup = reasonGroup;
      _shift = shift;
      _po = op;
      _opr = opr;
      _timePo = timeOp;
      _userId = userId;
      _userName = userName;
    }
		public UserPresence() {
			Type = "PRES";
		}

    #endregion
	}
}
