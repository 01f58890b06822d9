namespace Evmelia.ObroBex.Entities.Tracking
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Oggetto Node
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/Node/")]
    public class Node : BaseEntity
    {
        /// <summary>
        /// Param1–Param4 have no [DataMember]. A deserialized Node has them null.
        /// </summary>
        private string _name;
        private string _dllname;
        private DateTime _insdate;
        private string _insuser;
        private string _description;
        private bool _enable;
        private short _scanRate;

        private string _param1;
        private string _param2;
        private string _param3;
        private string _param4;

        /// <summary>
        /// 1° parametro per l'avvio del nodo
        /// </summary>
        public string Param1
        {
            get { return _param1; }
            set { _param1 = value; }
        }

        /// <summary>
        /// 2° parametro per l'avvio del nodo
        /// </summary>
        public string Param2
        {
            get { return _param2; }
            set { _param2 = value; }
        }

        /// <summary>
        /// 3° parametro per l'avvio del nodo
        /// </summary>
        public string Param3
        {
            get { return _param3; }
            set { _param3 = value; }
        }

        /// <summary>
        /// 4° parametro per l'avvio del nodo
        /// </summary>
        public string Param4
        {
            get { return _param4; }
            set { _param4 = value; }
        }

        /// <summary>
        /// Nome del nodo
        /// </summary>
        [DataMember()]
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Nome della dll di riferimento dell'oggetto Tracking
        /// </summary>
        [DataMember()]
        public virtual string Dllname
        {
            get { return _dllname; }
            set { _dllname = value; }
        }
        /// <summary>
        /// Data di modifica
        /// </summary>
        [DataMember()]
        public virtual DateTime Insdate
        {
            get { return _insdate; }
            set { _insdate = value; }
        }
        /// <summary>
        ///  Utente creazione o modifica
        /// </summary>
        [DataMember()]
        public virtual string Insuser
        {
            get { return _insuser; }
            set { _insuser = value; }
        }
        /// <summary>
        /// Descrizione nodo
        /// </summary>
        [DataMember()]
        public virtual string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Nodo abilitato
        /// </summary>
        [DataMember()]
        public virtual bool Enable
        {
            get { return _enable; }
            set { _enable = value; }
        }

        /// <summary>
        /// Frequenza di polling in ms del nodo
        /// </summary>
        [DataMember()]
        public short ScanRate
        {
            // short limits ScanRate to 32767 ms, about 32.8 s. The type also allows negative
            // values.
            get { return _scanRate; }
            set { _scanRate = value; }
        }

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public Node()
        {

        }


        /// <summary>
        /// Costruttore con parametri
        /// </summary>
        public Node(string name, string param1, string param2,
                    string param3, string param4, short scanrate)
        {
            // This constructor leaves Dllname, Insuser and Description null, Insdate at
            // DateTime.MinValue, and Enable false.
            _name = name;
            _param1 = param1;
            _param2 = param2;
            _param3 = param3;
            _param4 = param4;
            _scanRate = scanrate;
        }
    }
}
