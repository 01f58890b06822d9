namespace Evmelia.ObroBex.Entities.Tracking
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Each entry snapshots one tag at creation time.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/LogEntity/")]
    public class LogEntity : BaseEntity
    {
        private Guid _id;
        private TagEntity _tag = null;

        private DateTime _LogDateTime;
        private enumLogMode _LogMode;
        private string _LogWorkcenter;
        private string _LogTagName;

        private string _LogMessage;

        private object _value;        
        private string _wc = string.Empty;

        /// <summary>
        /// Restituisce e imposta il workcenter
        /// </summary>
        [DataMember()]
        public string Wc
        {
            // Wc and LogWorkcenter are separate fields filled from separate constructor arguments.
            // Nothing keeps them equal.
            get { return _wc; }
            set { _wc = value; }
        }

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
        /// Restituisce e imposta il valore del tag nel momento dell'inserimento nel log
        /// </summary>
        [DataMember()]
        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Restituisce e imposta la modalità del log
        /// </summary>
        public enumLogMode LogMode
        {
            // LogMode has no [DataMember], so after DataContract deserialization it is Warning,
            // the enum's 0 value.
            get { return _LogMode; }
            set { _LogMode = value; }
        }

        /// <summary>
        /// Restituisce e imposta la data e l'ora del log
        /// </summary>
        [DataMember()]
        public DateTime LogDateTime
        {
            get { return _LogDateTime; }
            set { _LogDateTime = value; }
        }

        /// <summary>
        /// Restituisce e imposta il messaggio del log
        /// </summary>
        [DataMember()]
        public string LogMessage
        {
            get { return _LogMessage; }
            set { _LogMessage = value; }
        }

        /// <summary>
        /// Restituisce e imposta il workcenter del log
        /// </summary>
        [DataMember()]
        public string LogWorkcenter
        {
            get { return _LogWorkcenter; }
            set { _LogWorkcenter = value; }
        }

        /// <summary>
        /// Restituisce e imposta il Nome del tag
        /// </summary>
        [DataMember()]
        public string LogTagName
        {
            get { return _LogTagName; }
            set { _LogTagName = value; }
        }       

        /// <summary>
        /// Restituisce e imposta il tag
        /// </summary>
        public TagEntity Tag
        {
            // Tag has no [DataMember]. A receiver gets only LogTagName and Value, not the
            // TagEntity.
            get { return _tag; }
            set { _tag = value; }
        }
        
        /// <summary>
        /// Costruttore con parametri
        /// </summary>
        /// <param name="id">id,guid entity</param>
        /// <param name="logDatetime">data ora</param>
        /// <param name="logMode">modalità log</param>
        /// <param name="logWorkcenter">workcenter del log</param>
        /// <param name="tag">tag</param>
        /// <param name="logMessage">messaggio</param>
        /// <param name="wc">workcenter</param>
        public LogEntity( Guid id, DateTime logDatetime, enumLogMode logMode, string logWorkcenter, 
            TagEntity tag, string logMessage, string wc)
        {
            // tag must not be null. Name and Value are read from it below, so a null tag throws
            // NullReferenceException.
            _id = id;
            _LogDateTime = logDatetime;
            _LogMode = logMode;
            _LogMessage = logMessage;

            _LogWorkcenter = logWorkcenter;
            // LogTagName and Value are read once here. Later assignments to tag.Name or tag.Value
            // do not change this entry.
            _LogTagName = tag.Name;

            _value = tag.Value;
            _tag = tag;
            _wc = wc;
        }

        /// <summary>
        /// Enumeration per la modalità del log
        /// </summary>
        public enum enumLogMode
        {
            /// <summary>
            /// The values are implicit: Warning 0, Error 1, Information 2. Reordering the members
            /// changes the numbers already stored.
            /// </summary>
            Warning,
            Error,
            Information
        }
    }
}
