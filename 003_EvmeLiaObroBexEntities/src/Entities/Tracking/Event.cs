namespace Evmelia.ObroBex.Entities.Tracking
{
    using System;
    using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;
    using System.Runtime.Serialization;

    /// <summary>
    /// Identifica un evento (Es. Tag System "Start:PlateWarmer", oppure Timer su scadenza, etc.)
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/Event/")]
    public class Event : BaseEntity
    {
        /// <summary>
        /// Event instances are serialized through DataContractSerializer, which does not run
        /// constructors or field initializers. Any member without [DataMember] comes back at its
        /// type default.
        /// </summary>
        private string _name;
        private string _description;

        private string _tagName;
        private EventTypeValue _type;
        private object _value1;
        private object _value2;

        private string _returnTagName;
        private object _returnTagValue;

        private bool _enabled;

        private string _timerName;

        private string _execStatement;

        private string _methodName;
        private MethodEntity _method;

        /// <summary>
        /// IsRunning, IsRunningDatetime, MethodName and ObjectId have no [DataMember]. After
        /// deserialization an Event reads false, DateTime.MinValue, null and Guid.Empty for them.
        /// </summary>
        private bool _isRunning = false;
        private DateTime _isRunningDatetime = DateTime.MinValue;
        private bool _noExecuteStatment = false;

        private Guid _objectId;

        /// <summary>
        /// Indica se l'evento è in esecuzione
        /// </summary>
        public bool IsRunning
        {
            get { return _isRunning; }
            // Every assignment stamps IsRunningDatetime with local DateTime.Now. This includes
            // setting false and re-setting the same value, so it holds the time of the last set,
            // not only the start.
            set 
            { 
                _isRunning = value;
                _isRunningDatetime = DateTime.Now;                
            }
        }

        /// <summary>
        /// Data di avvio 
        /// </summary>
        public DateTime IsRunningDatetime
        {
            // Read-only. It stays DateTime.MinValue until IsRunning is first assigned.
            get { return _isRunningDatetime; }
        }

        /// <summary>
        ///  Non eseguo ExecStatement
        /// </summary>
        [DataMember()]
        public bool NoExecuteStatment
        {
            get { return _noExecuteStatment; }
            set { _noExecuteStatment = value; }
        }              

        /// <summary>
        /// Nome metodo da chiamare
        /// </summary>
        public string MethodName
        {
            get { return _methodName; }
            set { _methodName = value; }
        }

        /// <summary>
        /// Metodo da invocare
        /// </summary>
        [DataMember()]
        public MethodEntity Method
        {
            get { return _method; }
            set { _method = value; }
        }


        /// <summary>
        /// Nome del timer associato all'evento
        /// </summary>
        [DataMember()]
        public string TimerName
        {
            get { return _timerName; }
            set { _timerName = value; }
        }
        
        
        /// <summary>
        /// Nome dell'evento
        /// </summary>
        [DataMember() ]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Descrizione dell'evento
        /// </summary>
        [DataMember()]
        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// Tipo di evento
        /// </summary>
        [DataMember() ]
        public virtual EventTypeValue Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Valore di controllo
        /// </summary>
        [DataMember() ]
        public virtual object Value1
        {
            // Declared as object. Over DataContractSerializer, any runtime type other than a
            // primitive must be a known type, or serialization fails. The same applies to Value2
            // and ReturnTagValue.
            get { return _value1; }
            set { _value1 = value; }
        }

        /// <summary>
        /// Valore di controllo
        /// </summary>
        [DataMember() ]
        public virtual object Value2
        {
            get { return _value2; }
            set { _value2 = value; }
        }

        /// <summary>
        /// Istruzione da eseguire 
        /// </summary>
        [DataMember()]
        public virtual string ExecStatement
        {
            get { return _execStatement; }
            set { _execStatement = value; }
        }

        /// <summary>
        /// Tag di controllo iniziale
        /// </summary>
        [DataMember()]
        public string TagName
        {
            get { return _tagName; }
            set { _tagName = value; }
        }

        /// <summary>
        /// Tag di ritorno
        /// </summary>
        [DataMember()]
        public string ReturnTagName
        {
            get { return _returnTagName; }
            set { _returnTagName = value; }
        }

        /// <summary>
        /// Valore da settare sul tag di ritorno
        /// </summary>
        [DataMember()]
        public virtual object ReturnTagValue
        {
            get { return _returnTagValue; }
            set { _returnTagValue = value; }
        }

        /// <summary>
        /// Evento Attivo
        /// </summary>
        [DataMember()]
        public virtual bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// Restituisce l'Id Oggetto (Evento o Timer)
        /// </summary>
        public Guid ObjectId
        {
            get { return _objectId; }
        }

        public Event()
        {
            // A new Guid for each constructed instance. Two Events built with the same data still
            // get different ObjectIds.
            _objectId = Guid.NewGuid();
        }
    }
}
