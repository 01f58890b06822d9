/*
 * Wraps log4net behind static members. The static constructor loads log4net settings from the
 * application config file and records the host name. The Username and Workcenter setters copy
 * their values into log4net's global context so that log layouts can print them. ApplicationName
 * and ApplicationVersion are used only in the start and stop messages. The connection-string
 * methods reach the second appender of the default logger's repository when it is an
 * AdoNetAppender. The five-argument LogApplicationStart only sets up this state, so the
 * parameterless overload must still be called to write the start line.
 */
using System;
using System.Net.Mail;
using System.Net.Security;
using System.Windows.Forms;
using log4net.Appender;

namespace Evmelia.ObroBex.Logging
{
    /// <summary>
    /// Wrapper simplificado de log4net. El wrapper sólo soporta la instanciación del logger
    /// del tipo <code>log4net.LogManager.DefaultLogger</code>
    /// </summary>
    public static class Log4NetWrapper
    {
        #region [Private Attributes]
        /// <summary>
        /// Named logger behind Log and the start/stop messages; the connection-string methods cast
        /// it to ILoggerWrapper to reach its repository's appenders.
        /// </summary>
        private static readonly log4net.ILog _log = log4net.LogManager.GetLogger
                                     ("DefaultLogger");

        /// <summary>
        /// One shared instance for the whole process, handed out by SuppMail.
        /// </summary>
        private static readonly SuppMailer _sm = new SuppMailer();
        /// <summary>
        /// These fields start empty, so a start message logged before setup reads "Application
        /// ver.  start".
        /// </summary>
        private static string _username=string.Empty;
        private static string _workcenter = string.Empty;
        private static string _applicationName = string.Empty;
        private static string _applicationVersion = string.Empty;
        #endregion

        #region [Public Methods]
        public static log4net.ILog GetLogger(string name)
        {
            return log4net.LogManager.GetLogger(name);
        }
        #endregion

        #region [Public Attributes]
        public static SuppMailer SuppMail
        {
            get
            {
                return _sm;
            }
        }

        public static log4net.ILog Log
        {
            get
            {
                return _log;
            }
        }

        /// <summary>
        /// Besides the field, the value goes into log4net's GlobalContext under "username", which
        /// every logger in the process can print through a %property{username} layout.
        /// </summary>
        public static string Username
        {
            get
            {
                return _username;
            }
            set
            {
                _username = value;

                // Establezco el value que se loggeara
                log4net.GlobalContext.Properties["username"] = value;
            }
        }

        public static string Workcenter
        {
            get
            {
                return _workcenter;
            }
            set
            {
                _workcenter = value;

                // Establezco el value que se loggeara
                log4net.GlobalContext.Properties["workcenter"] = value;
            }
        }

        /// <summary>
        /// Unlike Username and Workcenter, this name is not pushed into GlobalContext; it only
        /// appears in the start and stop message text.
        /// </summary>
        public static string ApplicationName {
            get { return _applicationName; }
            set { _applicationName = value; }
        }

        public static string ApplicationVersion
        {
            get { return _applicationVersion; }
            set { _applicationVersion = value; }
        }
        #endregion

        #region [Constructor]
        /// <summary>
        /// Runs once, before the first use of any static member; Configure reads the log4net
        /// section of the application config file.
        /// </summary>
        static Log4NetWrapper()
        {
            log4net.Config.XmlConfigurator.Configure();
            
            // Establezco lo que se loggeara en algunos campos

            // Establezco el host name
            log4net.GlobalContext.Properties["hostname"] = Environment.MachineName;
        }
        #endregion

        #region [Public Methods]

        /// <summary>
        /// Only index 1 of the appender array is checked, so the appender order in the config
        /// matters; with fewer than two appenders the indexing throws. ActivateOptions makes the
        /// appender take up the new connection string, and ReconnectOnError lets it try again after
        /// a failed connection.
        /// </summary>
        public static void SetConnectionString(string connStr) {
            if (((log4net.Core.ILoggerWrapper)_log).Logger.Repository.GetAppenders()[1] is log4net.Appender.AdoNetAppender)
            {
                log4net.Appender.AdoNetAppender custAppender = ((log4net.Core.ILoggerWrapper)_log).Logger.Repository.GetAppenders()[1] as log4net.Appender.AdoNetAppender;
                custAppender.ConnectionString = connStr;

                // establezco el valor para que si no conecta no quede muerto el modulo
                custAppender.ReconnectOnError = true;
                custAppender.ActivateOptions();
            }
        }

        /// <summary>
        /// Returns an empty string when the second appender is not an AdoNetAppender.
        /// </summary>
        public static string GetConnectionString()
        {
            string connStr = "";
            if (((log4net.Core.ILoggerWrapper)_log).Logger.Repository.GetAppenders()[1] is log4net.Appender.AdoNetAppender)
            {
                log4net.Appender.AdoNetAppender custAppender = ((log4net.Core.ILoggerWrapper)_log).Logger.Repository.GetAppenders()[1] as log4net.Appender.AdoNetAppender;
                connStr = custAppender.ConnectionString;
            }

            return connStr;
        }

        public static void LogApplicationStart()
        {
            // Example: with ApplicationName "Inv" and ApplicationVersion "1.2", this logs
            // "Application Inv ver.1.2 start" at Info level.
            _log.Info("Application " + _applicationName + " ver." + _applicationVersion + " start");
        }

        public static void LogApplicationStop()
        {
            _log.Info("Application " + _applicationName + " ver." + _applicationVersion + " stop");
        }

        /// <summary>
        /// Applies the context values first and the connection string last; it logs nothing, so
        /// call LogApplicationStart() afterwards to write the start line.
        /// </summary>
        public static void LogApplicationStart(string usr, string wrk, string appName, string appVersion, string connStr)
        {
            Username = usr;
            Workcenter = wrk;
            ApplicationName = appName;
            ApplicationVersion = appVersion;
            Log4NetWrapper.SetConnectionString(connStr);
        }

        #endregion
    }
}
