/*
 * Tree of absence reasons. Each node has a code, a description, an enabled flag, a link to its
 * parent and an optional list of children. It also has a separate group, code and reason triple,
 * filled by the three-string constructor. Adding children through AddChild or AddChilds points
 * each child's Parent at the node that holds it.
 */
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Timing.Presence
{
	#region AbsenceReasons:
	public class AbsenceReasons : BaseEntity {
		#region fields:
		private string _reasonCode;
		private string _reasonDescription;
		private bool _enabled;
		/// <summary>
		/// The removal methods do not clear this on the nodes they remove.
		/// </summary>
		private AbsenceReasons _parent;
    // Store code, reason in separated fields
    private string _groupReason;
		private string _codeReason;
    private string _reason;

		private EntityCollection<AbsenceReasons> _childReasons;
    #endregion
    #region proprieties:
		public AbsenceReasons Parent {
			get { return _parent; }
			set { _parent = value; }
		}


		public string ReasonCode {
			get { return _reasonCode; }
			set { _reasonCode = value; }
		}

		public string ReasonDescription {
			get { return _reasonDescription; }
			set { _reasonDescription = value; }
		}

    /// <summary>
    /// Read-only; null before any child is added.
    /// </summary>
    public EntityCollection<AbsenceReasons> ChildReasons {
      get { return _childReasons; }
    }

    public bool Enabled {
      get { return _enabled; }
      set { _enabled = value; }
    }
    #endregion

    /// <summary>
    /// Takes the passed collection itself as the child list, replacing any previous one, after
    /// pointing each element's parent at this node; a null argument throws in the loop.
    /// </summary>
    public void AddChilds(EntityCollection<AbsenceReasons> childs) {
      foreach (AbsenceReasons c in childs) {
        c._parent = this;
      }
      _childReasons = childs;
    }

    public void AddChild(AbsenceReasons r) {
      if (_childReasons == null) _childReasons = new EntityCollection<AbsenceReasons>();
      r._parent = this;
      _childReasons.Add(r);
    }

    public void RemoveChilds() {
      if (_childReasons != null) _childReasons.Clear();
      _childReasons = null;
    }

    /// <summary>
    /// When the removal leaves the list empty, it is set back to null, matching the state before
    /// any child was added.
    /// </summary>
    public void RemoveChild(AbsenceReasons r) {
      if (_childReasons != null) {
        _childReasons.Remove(r);
        if (_childReasons.Count == 0) {
          _childReasons.Clear();
          _childReasons = null;
        }
      }
    }

    #region constructors:
    public AbsenceReasons() {
    }
    /// <summary>
    /// Copies only the code, description and enabled flag; the copy has no parent, no children and
    /// no group, code or reason triple.
    /// </summary>
    public AbsenceReasons(AbsenceReasons r) {
      _reasonCode = r.ReasonCode;
      _reasonDescription = r.ReasonDescription;
      _enabled = r.Enabled;
      _parent = null;
    }
      public string GroupReason 
        {
            get { return _groupReason; }
            set { _groupReason = value; }
        }
      public string CodeReason
      {
          get { return _codeReason; }
          set { _codeReason = value; }
      }
      public string Reason
      {
          get { return _reason; }
          set { _reason = value; }
      }
      public AbsenceReasons(string group, string code, string desc)
      {
          _groupReason = group;
          _codeReason = code;
          _reason = desc;
      }
    #endregion

  }
	#endregion
}
