namespace Evmelia.ObroBex.Entities.Tracking
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// There is no parameterless constructor. DataContractSerializer does not need one.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/LogEvent/")]
    public class LogEvent : BaseEntity
    {
        private enumLogMode _logMode;
        private DateTime _logDateTime;
        private string _logEventName;
        private string _logEventDescription;
        private string _logMessage;
        private string _executeStatment;

        private Guid _id;


        /// <summary>
        /// Restituisce e imposta l'id (guid) dell'entity di controllo
        /// </summary>
        [DataMember()]
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// Restituisce e imposta la modalità del log
        /// </summary>
        public enumLogMode LogMode
        {
            // LogMode has no [DataMember]. After deserialization it is Raised, the 0 value.
            get { return _logMode; }
            set { _logMode = value; }
        }

        /// <summary>
        /// Restituisce e imposta la data e l'ora del log
        /// </summary>
        [DataMember()]
        public DateTime LogDateTime
        {
            get { return _logDateTime; }
            set { _logDateTime = value; }
        }

        /// <summary>
        /// Restituisce e imposta il messaggio del log
        /// </summary>
        [DataMember()]
        public string LogMessage
        {
            get { return _logMessage; }
            set { _logMessage = value; }
        }

        [DataMember()]
        public string LogEventName
        {
            get { return _logEventName; }
            set { _logEventName = value; }
        }


        [DataMember()]
        public string LogEventDescription
        {
            get { return _logEventDescription; }
            set { _logEventDescription = value; }
        }

        [DataMember()]
        public string ExecuteStatment
        {
            get { return _executeStatment; }
            set { _executeStatment = value; }
        }
        
        /// <summary>
        /// Costruttore con parametri
        /// </summary>
        /// <param name="id">id,guid entity</param>
        /// <param name="logDatetime">data ora</param>
        /// <param name="logMode">modalità log</param>
        /// <param name="eventName">nome evento</param>
        /// <param name="eventDesc">descrizione evento</param>
        /// <param name="logMessage">messaggio</param>
        /// <param name="executeStatment">istruzione eseguita</param>
        public LogEvent(Guid id, DateTime logDatetime, enumLogMode logMode, string eventName, string eventDesc,
            string logMessage, string executeStatment)
        {
            // Every argument is stored as given, with no checks. Null strings stay null and the
            // date is kept in whatever kind it was passed.
            _id = id;
            _logDateTime = logDatetime;
            _logMode = logMode;
            _logMessage = logMessage;

            _logEventName = eventName;
            _logEventDescription = eventDesc;
            _executeStatment = executeStatment;
        }

        /// <summary>
        /// Enumeration per la modalità del log
        /// </summary>
        public enum enumLogMode
        {
            /// <summary>
            /// The values are 0, 2, 4, 8 and the enum has no [Flags]. The numbers match
            /// LogTimerEntity.enumLogMode, but the two are distinct types, so moving a value
            /// between them needs a cast.
            /// </summary>
            Raised = 0,
            Processed = 2,
            NotProcessed = 4,
            ProcessedWhitError = 8,
        }
    }
}
