/*
 * One in-memory log record holding a level, a timestamp and a message; both constructors stamp the
 * local time at creation, and the one-argument form uses INFO.
 */
using System;

namespace Evmelia.ObroBex.Entities.Base.Application
{
    public class MemoryLog : BaseEntity
    {
        #region public enum

        /// <summary>
        /// Values run 1 to 5 in declaration order, so 0, the default of the type, is not a member.
        /// </summary>
        public enum LogLevels
        {
            DEBUG=1,
            INFO,
            WARNING,
            ERROR,
            FATAL
        }

        #endregion

        #region private fields

        private LogLevels _logLevel;
        private DateTime _dateTime;
        private string _message;

        #endregion


        #region public properies

        public LogLevels LogLevel
        {
            get { return _logLevel; }
            set { _logLevel = value; }
        }


        public DateTime Date
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        #endregion

        #region constructors

        public MemoryLog(string message)
        {
            _logLevel = LogLevels.INFO;
            // DateTime.Now gives local time; the Date setter can replace it later.
            _dateTime = DateTime.Now;
            _message = message;
        }

        public MemoryLog(string message, LogLevels level)
        {
            _logLevel = level;
            _dateTime = DateTime.Now;
            _message = message;
        }

        #endregion
    }
}
