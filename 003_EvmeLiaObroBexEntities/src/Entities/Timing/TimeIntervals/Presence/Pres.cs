/*
 * Flat presence record for a user at a workcenter, with its own start and optional end, type code,
 * reason, note and shift data. Unlike UserPresence, it derives from BaseEntity rather than the
 * time-interval base and keeps its own PresenceId. Abse and Over set its Type to ABSE and OVER.
 */
using System;
using Evmelia.ObroBex.Entities.Timing;
using Evmelia.ObroBex.Entities.Common;
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Timing.Presence {
	public class Pres : BaseEntity {
	  #region fields:
    private Guid _presenceId;
    private string _user;
    private Guid _userId;
    private string _workcenter;
		private DateTime _start;
    private DateTime? _end;
		private string _type;
		private string _reasonGroup;
		private string _reason;
    private string _note;
    private Shift _shift;
    private string _shiftInString;
    private string _shiftLeader;
    private Guid _shiftLeaderId;

    /// <summary>
    /// Starts at 1 under both constructors, since field initializers run before either constructor
    /// body.
    /// </summary>
    private short _numberOfOperators = 1;
    #endregion

		#region properties:
    public short NumberOfOperators {
      get { return _numberOfOperators; }
      set { _numberOfOperators = value; }
    }

    public string ShiftLeader {
      get { return _shiftLeader; }
      set { _shiftLeader = value; }
    }

    public Guid ShiftLeaderId {
      get { return _shiftLeaderId; }
      set { _shiftLeaderId = value; }
    }
    
    /// <summary>
    /// Text form of the shift. The parameterised constructor fills this, not the Shift object,
    /// which stays null until it is set.
    /// </summary>
    public string ShiftInString {
      get { return _shiftInString; }
      set { _shiftInString = value; }
    }

    public Shift Shift {
      get { return _shift; }
      set { _shift = value; }
    }

		public Guid PresenceId {
			get { return _presenceId; }
			set { _presenceId = value; }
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
		public string Workcenter {
			get { return _workcenter; }
			set { _workcenter = value; }
		}
		public DateTime Start {
			get { return _start; }
			set { _start = value; }
		}
		public DateTime? End {
			get { return _end; }
			set { _end = value; }
		}
		public string Type {
			get { return _type; }
			set { _type = value; }
		}
		public string ReasonGroup {
			get { return _reasonGroup; }
			set { _reasonGroup = value; }
		}
		#endregion

    #region constructors:
    /// <summary>
    /// Takes Type from its argument with no PRES default. It leaves Shift, ShiftLeader and
    /// ShiftLeaderId unset, and NumberOfOperators stays 1.
    /// </summary>
    public Pres(Guid id, string user, string wrkName, DateTime start, DateTime? end, string type, string reason, string note, string reasonGroup, string shift, Guid userId) {
      _presenceId = id;
      _user = user;
      _workcenter = wrkName;
      _start = start;
      _end = end;
      _type = type;
      _reason = reason;
      _note = note;
      _reasonGroup = reasonGroup;
      _shiftInString = shift;
      _userId = userId;
    }

    /// <summary>
    /// Default type is PRES; subclass constructors run after this one and overwrite it.
    /// </summary>
    public Pres() {
      Type = "PRES";
    }
    #endregion
	}
}
