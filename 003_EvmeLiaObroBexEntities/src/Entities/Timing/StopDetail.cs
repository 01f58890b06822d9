/*
 * Holds the timing record of one stop: the stoppage it belongs to, its start, an optional end, the
 * user, the request date, an optional maintenance login date and three optional time spans. The
 * spans are stored as they are given and are not computed here from the dates. Identity rests on
 * Id alone, because Compare, Equals and GetHashCode all use only that field. Two instances with
 * the same Id are therefore equal whatever their other fields hold.
 */
using System;

using Evmelia.ObroBex.Entities.Timing;
using Evmelia.ObroBex.Entities.Users;


namespace Evmelia.ObroBex.Entities.Timing
{
	public class StopDetail : BaseEntity
	{
        Guid _id = Guid.Empty;
		Guid _stoppageId = Guid.Empty;
		/// <summary>
		/// Null while no end has been recorded for the stop.
		/// </summary>
		DateTime? _end = null;
        /// <summary>
        /// new DateTime() is DateTime.MinValue, so Start reads as that value until it is set.
        /// </summary>
        DateTime _start = new DateTime();
        string _user = string.Empty;
        DateTime _requestDate = new DateTime();
        /// <summary>
        /// The maintenance login date and the three spans below start as null and stay null until
        /// they are assigned.
        /// </summary>
        DateTime? _maintLoginDate = null;
        TimeSpan? _startToMaintLoginSpan = null;
        TimeSpan? _requestToMaintLoginSpan = null;
        TimeSpan? _maintLoginToEndSpan = null;

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public Guid StoppageId
        {
            get { return _stoppageId; }
            set { _stoppageId = value; }
        }

        public DateTime? End
        {
            get { return _end; }
            set { _end = value; }
        }

        public DateTime Start
        {
            get { return _start; }
            set { _start = value; }
        }

        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        public DateTime RequestDate
        {
            get { return _requestDate; }
            set { _requestDate = value; }
        }

        public DateTime? MaintLoginDate
        {
            get { return _maintLoginDate; }
            set { _maintLoginDate = value; }
        }

        public TimeSpan? StartToMaintLoginSpan
        {
            get { return _startToMaintLoginSpan; }
            set { _startToMaintLoginSpan = value; }
        }

        public TimeSpan? RequestToMaintLoginSpan
        {
            get { return _requestToMaintLoginSpan; }
            set { _requestToMaintLoginSpan = value; }
        }

        public TimeSpan? MaintLoginToEndSpan
        {
            get { return _maintLoginToEndSpan; }
            set { _maintLoginToEndSpan = value; }
        }

        #region BaseEntity implementation

        /// <summary>
        /// The is check fails on null and on any other entity type, so both give false; otherwise
        /// the result is Id equality.
        /// </summary>
        public override bool Compare(BaseEntity match)
		{
			bool val = false;

			if (match is StopDetail)
			{
				val = this.Id == ((StopDetail) match).Id;
			}
			
			return val;
		}
		#endregion

		public override bool Equals(object obj)
		{
			bool val = false;
			if (obj != null && obj is StopDetail)
			{
				val = this.Id == ((StopDetail) obj).Id;
			}
			return val;
		}

		/// <summary>
		/// Hashes only Id, to match Equals. If Id changes after the object is placed in a hashed
		/// collection, the object can no longer be found there.
		/// </summary>
		public override int GetHashCode()
		{
            return this.Id.GetHashCode();
		}
        
        /// <summary>
        /// Default constructor
        /// </summary>
		public StopDetail() : base()
		{
		}
    }
}
