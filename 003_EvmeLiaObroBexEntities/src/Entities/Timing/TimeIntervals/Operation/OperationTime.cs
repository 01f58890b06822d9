/*
 * Time interval for one operation, adding the Po and Opr codes and a closed flag to the id,
 * workcenter, start and end kept by the base interval.
 */
using System;
using Evmelia.ObroBex.Entities.Common.Timing;

namespace Evmelia.ObroBex.Entities.Timing.Opr
{
  public class OperationTime : BaseTimeInterval
  {
    #region fields:
    private string _po;
		private string _opr;
		private bool _closed;
		#endregion
		#region proprieties:
		public string Po
		{
      get { return _po;  }
      set  { _po = value ;  }
    }
		public string Opr
		{
      get { return _opr;  }
      set  { _opr = value ;  }
    }

    public bool Closed
    {
      get { return _closed; }
      set { _closed = value; }
    }
    #endregion

		#region constructors:
    /// <summary>
    /// Defaults are an empty id and empty strings, a start of DateTime.MinValue, no end (null) and
    /// not closed.
    /// </summary>
    public OperationTime()
      : this(Guid.Empty, string.Empty, string.Empty, string.Empty, DateTime.MinValue, null, false) {
    }
    public OperationTime(Guid potId, string po, string opr, string wrkName, DateTime start, DateTime? end, bool closed) : base(potId, wrkName, start, end) {
			_po = po;
			_opr = opr;
			_closed = closed;
		}
		#endregion
	}
}
