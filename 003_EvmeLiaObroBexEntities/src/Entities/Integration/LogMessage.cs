/*
 * Builds one log entry with a module, function, entity, message, level, timestamp, optional
 * parameters and an optional request id. Every other constructor chains to the parameterless one
 * first. That call sets the strings to empty, the level to INFO and the date to the moment of
 * construction, and it creates the parameter list, all before the specific fields are overwritten.
 * ToString renders the entry as one pipe-separated line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evmelia.ObroBex.Entities.Integration {
    public class LogMessage: BaseEntity {

        #region Variables



        #region Object properties

        string _module;
        string _function;
        string _message;
        string _entity;
        List<string> _parameters;
        LogLevels _level;
        DateTime? _date;
        long? _reqId;

        #endregion Object properties

        #endregion Variables

        #region Constructors

        public LogMessage()
            : base() {
            _module = string.Empty;
            _function = string.Empty;
            _entity = string.Empty;
            _message = string.Empty;
            // Stamped when the object is constructed, not when the entry is written anywhere.
            _date = DateTime.Now;
            _level = LogLevels.INFO;
            _parameters = new List<string>();
        }

        public LogMessage( string module, string function, string message, string entity )
            : this() {
            _module = module;
            _function = function;
            _message = message;
            _entity = entity;
        }

        /// <summary>
        /// Module and Function keep the empty strings set by the chained constructor.
        /// </summary>
        public LogMessage( string message, string entity )
            : this() {
            _message = message;
            _entity = entity;
        }

        public LogMessage( string message, QueueItem qi ) : this()  {
            _message = message;
            // A null queue item is accepted, leaving Entity empty and ReqId null; otherwise both
            // values come from the item, which ties the entry to that queue request.
            _entity = qi == null? string.Empty:qi.Entity;
            _reqId = qi == null ? (long?)null : qi.Id;
        }

        #endregion Constructors



        #region Properties

        public string Module {
            get { return _module; }
            set { _module = value; }
        }

        public string Function {
            get { return _function; }
            set { _function = value; }
        }

        public string Message {
            get { return _message; }
            set { _message = value; }
        }

        public string Entity {
            get { return _entity; }
            set { _entity = value; }
        }

        public List<string> Parameters {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public LogLevels Level {
            get { return _level; }
            set { _level = value; }
        }

        public DateTime? Date {
            get { return _date; }
            set { _date = value; }
        }

        public long? ReqId {
            get { return _reqId; }
            set { _reqId = value; }
        }

        #endregion Properties

        public override string ToString() {

            StringBuilder sb = new StringBuilder( "", 256 );

            // The format is "LEVEL [date]: module|function|entity|message". The date uses the
            // current culture's default format, and Parameters and ReqId are not printed.
            sb.Append( _level.ToString() + " " );
            sb.Append( "[" + _date + "]: " );

            sb.Append( _module + "|" );
            sb.Append( _function + "|" );
            sb.Append( _entity + "|" );
            sb.Append( _message );
            return sb.ToString();
        }

    }
}
