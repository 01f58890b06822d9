/*
 * Plain data entity with one field per part of a log record: id, timestamp, thread, level, logger,
 * message and exception text, plus context such as type, workcenter, app domain, user, method and
 * machine. The constructors fill either the message alone or the message plus the exception's
 * text, and ToString returns the message.
 */
using System;

namespace Evmelia.ObroBex.Entities.Application
{
    /// <summary>
    /// Utilizzato per le query o le raccolte dati
    /// </summary>
    public class Log4NetEntity : BaseEntity
    {
        private long _id;

        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// No constructor fills Date, so it stays DateTime.MinValue until it is set.
        /// </summary>
        private DateTime _date;

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }
        private string _thread;

        public string Thread
        {
            get { return _thread; }
            set { _thread = value; }
        }
        private string _level;

        public string Level
        {
            get { return _level; }
            set { _level = value; }
        }
        private string _logger;

        public string Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }
        private string _message;

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        private string _exception;

        public string Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        private string _type;

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        private string _workcenter;

        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        private string _appDomain;

        public string AppDomain
        {
            get { return _appDomain; }
            set { _appDomain = value; }
        }

        private string _userName;

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        private string _method;

        public string Method
        {
            get { return _method; }
            set { _method = value; }
        }

        private string _machine;

        public string Machine
        {
            get { return _machine; }
            set { _machine = value; }
        }


        public Log4NetEntity()
        {}

        public Log4NetEntity( string message )
        {
            _message = message;
        }

        /// <summary>
        /// Only ex.Message is stored in Exception, so the stack trace and any inner exceptions are
        /// dropped; a null ex makes this constructor throw NullReferenceException.
        /// </summary>
        public Log4NetEntity(string message , System.Exception ex)
        {
            _message = message;
            _exception = ex.Message;
        }

        /// <summary>
        /// Returns the message alone, which is null after the parameterless constructor until
        /// Message is set.
        /// </summary>
        public override string ToString()
        {
            return _message;
        }
       
    }
}
