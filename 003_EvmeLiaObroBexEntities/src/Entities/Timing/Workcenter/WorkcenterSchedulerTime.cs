using System;
using Evmelia.ObroBex.Entities.Users;


namespace Evmelia.ObroBex.Entities.Timing.Workcenter
{
	/// <summary>
	/// Rappresenta una programmazione di una risorsa
	/// </summary>
	public class WorkcenterSchedulerTime : Evmelia.ObroBex.Entities.Common.Timing.BaseTimeInterval
	{
		/// <summary>
		/// Stays Guid.Empty until a workcenter id is assigned.
		/// </summary>
		Guid _idWorkcenter = Guid.Empty;
		
		public Guid IdWorkcenter
		{
			get { return _idWorkcenter; }
			set { _idWorkcenter = value; }
		}

        /// <summary>
        /// Default constructor
        /// </summary>
		public WorkcenterSchedulerTime() : base() 
		{
			
		}
	}
}
