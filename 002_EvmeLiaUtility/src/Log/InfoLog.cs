/*
 * Holds one log entry as read back from the log table: id, timestamp, type, machine, function,
 * message, environment and module. It is a plain get/set holder. LogOnDB fills it through the
 * eight-argument constructor, and the parameterless one leaves the strings empty. LogMode exposes
 * the stored type, LogDescription holds the message text and LogData holds the timestamp.
 */
using System;

namespace Evmelia.ObroBex.Net.Logging
{
    public class InfoLog
    {
        /// <summary>
        /// These empty-string defaults apply only to the parameterless constructor; the other
        /// constructor stores whatever it is given, including null.
        /// </summary>
        private string _env = string.Empty;
        private String _logDescription = String.Empty;
        private String _logFunction = String.Empty;
        private String _logMachine = String.Empty;
        private Guid _logId;
        private String _logType = String.Empty;
        private DateTime _lodData;
        private String _logModule = String.Empty;

        public String LogModule
        {
            get { return _logModule; }
            set { _logModule = value; }
        }
        public String Env
        {
            get { return _env; }
            set { _env = value; }
        }

        public DateTime LogData
        {
            get { return _lodData; }
            set { _lodData = value; }
        }

        public String LogDescription
        {
            get { return _logDescription; }
            set { _logDescription = value; }
        }


        public String LogFunction
        {
            get { return _logFunction; }
            set { _logFunction = value; }
        }

        public String LogMachine
        {
            get { return _logMachine; }
            set { _logMachine = value; }
        }

        public Guid LogId
        {
            get { return _logId; }
            set { _logId = value; }
        }

        public string LogMode
        {
            get { return _logType; }
            set { _logType = value; }
        }


        /// <summary>
        /// The argument order is id, date, type, machine, function, message, environment, module,
        /// and LogOnDB's reader calls depend on exactly this order.
        /// </summary>
        public InfoLog(Guid logid, DateTime datains, String logType, String localmachine,
                    String funct, String logdescr, string env, String module)
        {
            _lodData = datains;
            _logDescription = logdescr;
            _logFunction = funct;
            _logMachine = localmachine;
            _logId = logid;
            _logType = logType;
            _env = env;
            _logModule = module;
        }

        /// <summary>
        /// With this constructor LogId stays Guid.Empty and LogData stays DateTime.MinValue.
        /// </summary>
        public InfoLog()
        {
        }


    }
}
