namespace Evmelia.ObroBex.Entities.Tracking
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// There is no parameterless constructor. DataContractSerializer does not need one.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/LogTimerEntity/")]
    public class LogTimerEntity : BaseEntity
    {
        private Guid _id;

        private DateTime _logDateTime;
        private enumLogMode _logMode;
        private string _logWorkcenter;
        private string _logTimerEntityName;
        private string _logTimerEntityDescription;

        private string _logMessage;

        #region  Properties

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

        /// <summary>
        /// This is the only workcenter field here. LogTimerEntity has no separate Wc, unlike
        /// LogEntity.
        /// </summary>
        [DataMember()]
        public string LogWorkcenter
        {
            get { return _logWorkcenter; }
            set { _logWorkcenter = value; }
        }
        /// <summary>
        /// Restituisce e imposta il Nome del timer
        /// </summary>
        [DataMember()]
        public string LogTimerEntityName
        {
            get { return _logTimerEntityName; }
            set { _logTimerEntityName = value; }
        }
        
        /// <summary>
        /// Restituisce e imposta la descrizione del timer
        /// </summary>
        [DataMember()]
        public string LogTimerEntityDescription
        {
            get { return _logTimerEntityDescription; }
            set { _logTimerEntityDescription = value; }
        } 

        #endregion
        
        /// <summary>
        /// Costruttore con parametri
        /// </summary>
        /// <param name="id">id,guid entity</param>
        /// <param name="logDatetime">data ora</param>
        /// <param name="logMode">modalità log</param>
        /// <param name="logWorkcenter">workcenter</param>
        /// <param name="timerEntityName">nome timer</param>
        /// <param name="timerEntityDesc">descrizione timer</param>
        /// <param name="logMessage">messaggio</param>
        public LogTimerEntity(Guid id, DateTime logDatetime, enumLogMode logMode, string logWorkcenter,
                    string timerEntityName, string timerEntityDesc, string logMessage)
        {
            // Every argument is stored as given, with no null checks.
            _id = id;
            _logDateTime = logDatetime;
            _logMode = logMode;
            _logMessage = logMessage;
            _logTimerEntityName = timerEntityName;
            _logWorkcenter = logWorkcenter;
            _logTimerEntityDescription = timerEntityDesc;
        }


        /// <summary>
        /// Enumeration per la modalità del log
        /// </summary>
        public enum enumLogMode
        {
            /// <summary>
            /// The values are 0, 2, 4, 8 without [Flags], the same numbers as LogEvent.enumLogMode.
            /// They are still separate types, so converting between them needs a cast.
            /// </summary>
            Raised = 0,
            Processed = 2,
            NotProcessed = 4,
            ProcessedWhitError = 8,
        }
    }
}
