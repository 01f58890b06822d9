using System;
using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Tracking.Tags
{
    /// <summary>
    /// Tracking Queue class
    /// </summary>
    public class TrackingQueue : BaseEntity
    {
        //variabili private
        private int _id;
        private string _wc;
        /// <summary>
        /// Method and Assembly are kept as plain text names, and Parameters as one string. This
        /// class neither resolves nor invokes them.
        /// </summary>
        private string _method;
        private string _assembly;
        private string _parameters;
        private string _error;
        /// <summary>
        /// Both dates default to DateTime.MinValue. ExecDate is not nullable, so an unexecuted
        /// entry reads as MinValue. The insert date is exposed as IndDate.
        /// </summary>
        private DateTime _insDate;
        private DateTime _execDate;
        private Guid _lockId;
        /// <summary>
        /// Status and LockId keep their type defaults until assigned.
        /// </summary>
        private TrackingQueueEnum _status;
        //get & set
        /// <summary>
        ///  Code queue
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        ///  Workcenter
        /// </summary>
        public string Workcenter
        {
            get { return _wc; }
            set { _wc = value; }
        }
        /// <summary>
        ///  Method
        /// </summary>
        public string Method
        {
            get { return _method; }
            set { _method = value; }
        }
        /// <summary>
        ///  Assembly
        /// </summary>
        public string Assembly
        {
            get { return _assembly; }
            set { _assembly = value; }
        }
        /// <summary>
        ///  Paraters
        /// </summary>
        public string Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }
        /// <summary>
        ///  Error if any
        /// </summary>
        public string Error
        {
            get { return _error; }
            set { _error = value; }
        }
        /// <summary>
        ///  Insert date
        /// </summary>
        public DateTime IndDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }
        /// <summary>
        ///  Execute Date
        /// </summary>
        public DateTime ExecDate
        {
            get { return _execDate; }
            set { _execDate = value; }
        }
        /// <summary>
        ///  Lock Id
        /// </summary>
        public Guid LockId
        {
            get { return _lockId; }
            set { _lockId = value; }
        }
        /// <summary>
        ///  Current status
        /// </summary>
        public TrackingQueueEnum Status
        {
            get { return _status; }
            set { _status = value; }
        }
    }
}
