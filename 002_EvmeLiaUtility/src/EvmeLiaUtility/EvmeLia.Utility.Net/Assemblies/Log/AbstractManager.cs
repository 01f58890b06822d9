/*
 * Provides a process-wide logger, either file-based or SQL-based, plus an abstract base that
 * filters messages by a configured level before handing them to Log. LogOnManager reads LogLevel
 * and LogPath from appSettings when the type is initialised, and caches the first logger it
 * builds. For that reason sup, and ConnectionString for the database target, must be set before
 * the first GetIstance call. AbstractLogging's public methods forward to protected virtual hooks
 * whose defaults do nothing: Log returns false and every query returns an empty collection.
 * Subclasses override these hooks to do the real work.
 */
using System;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Configuration;
using System.IO;
using Evmelia.ObroBex.Net.FrameworkWrapper;

namespace Evmelia.ObroBex.Net.Logging
{
    #region LogOnManager
    public class LogOnManager
    {
        public static string _nameDb;

        public enum SupportType { File, SqlDb }

        /// <summary>
        /// sup is read only when the first logger is built; changing it afterwards has no effect on
        /// GetIstance.
        /// </summary>
        public static SupportType sup = SupportType.File;

        /// <summary>
        /// These static fields are read once from configuration; a missing key leaves them null,
        /// and a null level makes every log call skip writing.
        /// </summary>
        private static string LogLevel = ConfigurationManager.AppSettings["LogLevel"];
        private static string LogPath = ConfigurationManager.AppSettings["LogPath"];

        private static AbstractLogging _instance = null;
        /// <summary>
        /// LogOnDB.Log uses this string for its inserts, so it must be assigned before anything
        /// logs to the database.
        /// </summary>
        public static string ConnectionString = string.Empty;


        private static readonly Object _padlock = new Object();

        /// <summary>
        /// The lock makes concurrent first calls build a single logger; after that the same object
        /// is returned for the life of the process.
        /// </summary>
        public static AbstractLogging GetIstance()
        {
            lock (_padlock)
            {
                if (_instance == null)
                {
                    switch (sup)
                    {
                        case SupportType.File:
                            _instance = new LogOnFile(LogPath, LogLevel);
                            break;
                        case SupportType.SqlDb:
                            // The database logger also receives LogPath, because LogOnDB derives
                            // its environment name from that path.
                            _instance = new LogOnDB(LogPath, LogLevel);
                            break;
                    }
                }
                return _instance;
            }
        }

    }
    #endregion


    public abstract class AbstractLogging
    {
        #region const
        /// <summary>
        /// Levels are compared with ==, so the configured value must match these strings exactly,
        /// including case and the spelling "Hight".
        /// </summary>
        private const String LOGLEVELMAX = "Hight";
        private const String LOGLEVELMEDIUM = "Medium";
        private const String LOGLEVELLOW = "Low";

        private const String MESSAGEINFO = "Information";
        private const String MESSAGEWARN = "Warning";
        private const String MESSAGEERROR = "Error";
        #endregion

        protected String _path;
        protected String _logLevel;

        public AbstractLogging(String path, String loglevel)
        {
            _path = path;
            _logLevel = loglevel;
        }

        #region function
        public bool LogWarning(String message)
        {
            return LogWarning(String.Empty, message);
        }
        public bool LogInfo(String message)
        {
            return LogInfo(String.Empty, message);
        }

        public bool LogError(String message)
        {
            return LogError(String.Empty, message);
        }

        /// <summary>
        /// Writes only at level Hight or Medium. At any other level it returns true without
        /// writing, so true does not prove a line was stored.
        /// </summary>
        public bool LogWarning(String func, String message)
        {
            Boolean b = false;
            if (_logLevel == LOGLEVELMAX || _logLevel == LOGLEVELMEDIUM)
            {
                b = Log(func, MESSAGEWARN, message);
            }
            else
            {
                b = true;
            }

            return b;
        }
        /// <summary>
        /// Information messages are written only at level Hight; otherwise the method returns true.
        /// </summary>
        public bool LogInfo(String func, String message)
        {
            Boolean b = false;
            if (_logLevel == LOGLEVELMAX)
            {
                b = Log(func, MESSAGEINFO, message);
            }
            else
            {
                b = true;
            }

            return b;
        }

        /// <summary>
        /// Errors are written at all three known levels. An unknown or null level skips writing but
        /// still returns true.
        /// </summary>
        public bool LogError(String func, String message)
        {
            Boolean blog = false;
            if (_logLevel == LOGLEVELLOW || _logLevel == LOGLEVELMEDIUM || _logLevel == LOGLEVELMAX)
            {
                blog = Log(func, MESSAGEERROR, message);
            }
            else
            {
                blog = true;
            }
            return blog;
        }
        #endregion

        #region methods

        /// <summary>
        /// The base implementation writes nothing and reports failure; LogOnFile and LogOnDB
        /// replace it.
        /// </summary>
        protected virtual bool Log(String function, String Mode, String Message)
        {
            return false;
        }




        /// <summary>
        /// The default query hooks return new empty collections, so a logger that does not override
        /// them yields no entries.
        /// </summary>
        protected virtual Collection<InfoLog> GetLog()
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();
            return logs;
        }

        protected virtual Collection<InfoLog> GetLogByMode(string mode)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();
            return logs;
        }

        protected virtual Collection<InfoLog> GetLogByData(DateTime data)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();
            return logs;
        }

        protected virtual Collection<InfoLog> GetLogByFromToData(DateTime fromdata, DateTime todata)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();
            return logs;
        }

        protected virtual Collection<InfoLog> GetLogByDescription(string desc)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();
            return logs;
        }

        protected virtual Collection<InfoLog> GetLogByFunction(string funct)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();
            return logs;
        }

        protected virtual Collection<InfoLog> GetLogByMachine(string machine)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();
            return logs;
        }
        #endregion

        #region publicmethod

        /// <summary>
        /// The collection built here is discarded and replaced by whatever the virtual hook
        /// returns; every public query method below follows the same pattern.
        /// </summary>
        public Collection<InfoLog> GetLogs()
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();

            logs = GetLog();

            return logs;
        }


        public Collection<InfoLog> GetLogsByMode(string mode)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();

            logs = GetLogByMode(mode);

            return logs;
        }

        public Collection<InfoLog> GetLogsByData(DateTime data)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();

            logs = GetLogByData(data);

            return logs;
        }

        public Collection<InfoLog> GetLogsByFromToData(DateTime fromdata, DateTime todata)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();

            logs = GetLogByFromToData(fromdata, todata);

            return logs;
        }


        public Collection<InfoLog> GetLogsByDescription(string desc)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();

            logs = GetLogByDescription(desc);

            return logs;
        }


        public Collection<InfoLog> GetLogsByFunction(string func)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();

            logs = GetLogByFunction(func);

            return logs;
        }

        public Collection<InfoLog> GetLogsByMachine(string machine)
        {
            Collection<InfoLog> logs = new Collection<InfoLog>();

            logs = GetLogByMachine(machine);

            return logs;
        }

        #endregion
    }


}
