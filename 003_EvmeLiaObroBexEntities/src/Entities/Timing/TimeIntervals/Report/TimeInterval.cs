/*
 * Report row summarising one workcenter over a date range, with counts of operations, stoppages,
 * users and shifts. The counts are shorts, so each tops out at 32,767. The class only stores these
 * values and computes none of them.
 */
using System;
using Evmelia.ObroBex.Entities.Common;
namespace Evmelia.ObroBex.Entities.Timing.Report
{
	public class TimeInterval : BaseEntity
	{
		#region fields:
		private Guid _tinId;
		private string _workcenter;
		private DateTime _fromDate;
		private DateTime _toDate;
		private short _nOperation;
		private short _nStoppages;
		private short _nUsers;
		private short _nShifts;
		#endregion

		#region proprieties:
		public Guid TinId
		{
			get { return _tinId;  }
			set  { _tinId = value ;  }
		}
		public string Workcenter
		{
			get { return _workcenter;  }
			set  { _workcenter = value ;  }
		}
		public DateTime FromDate
		{
			get { return _fromDate; }
			set { _fromDate = value; }
		}
		public DateTime ToDate
		{
			get { return _toDate; }
			set { _toDate = value;}
		}
		public short NOperation
		{
			get { return _nOperation; }
			set { _nOperation = value; }
		}
		public short NStoppages
		{
			get { return _nStoppages; }
			set { _nStoppages = value; }
		}
		public short NUsers
		{
			get { return _nUsers; }
			set { _nUsers = value; }
		}
		public short NShifts
		{
			get { return _nShifts; }
			set { _nShifts = value; }
		}


		#endregion
	}
}
