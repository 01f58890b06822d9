namespace Evmelia.ObroBex.Entities.Tracking
{
    using System;
    using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;
    using System.Runtime.Serialization;

    /// <summary>
    /// Parametro da invocare nel metodo appropriato
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/Parameter/")]
    [Serializable]
    public class Parameter : BaseEntity
    {
        /// <summary>
        /// Valore del parametro da passare al metodo
        /// </summary>       
        private string _mtdParameter;
        /// <summary>
        /// Identifica il nome del tag
        /// </summary>     
        private string _tagName;
        /// <summary>
        /// Identifica se si tratta di un parametro di input o output
        /// </summary>      
        private Direction _direction;
        /// <summary>
        /// Posizione nella lista parametri da passare al metodo, 0 based
        /// </summary>
        private byte _position;

        /// <summary>
        /// Identifica se l'istanza è nuova o fa riferimento a un IEvents.  L'istanza viene creata ad ogni esecuzione,
        /// quindi per invocare il metodo è necessario passare la copia.
        /// </summary>
        private bool _isNew = false;

        /// <summary>
        /// Identifica se l'istanza è nuova o fa riferimento a un IEvents.  L'istanza viene creata ad ogni esecuzione,
        /// quindi per invocare il metodo è necessario passare la copia.
        /// </summary>
        [DataMember()]
        public bool IsNew
        {
            // Both [Serializable] and [DataContract] are set. DataContractSerializer follows the
            // DataMember list, while field-based serializers such as BinaryFormatter take every
            // private field.
            get { return _isNew; }
            set { _isNew = value; }
        }

        /// <summary>
        /// Per i parametri di uscita indica l'indice all'interno del array parameter di ritorno dal metodo, 0 based
        /// </summary>
        [DataMember()]
        public byte Position
        {
            // byte allows positions 0–255, so at most 256 entries can be addressed.
            get { return _position; }
            set { _position = value; }
        }
        
        /// <summary>
        /// Per i parametri di ingresso indica il tag a cui fa riferimento, su cui viene invocato il GetTagValue a partire da nodo e nome tag
        /// </summary>
        [DataMember()]
        public string TagName
        {
            get { return _tagName; }
            set { _tagName = value; }
        }
        
        /// <summary>
        /// Direzione 
        /// </summary>
        [DataMember()]
        public Direction Direction
        {
            get { return _direction; }
            set { _direction = value; }
        }
        
        /// <summary>
        /// Per i parametri di input indica il valore dello stesso da passare al metodo. 
        /// </summary>
        [DataMember()]
        public string MtdParameter
        {
            get { return _mtdParameter; }
            set { _mtdParameter = value; }
        }

        /// <summary>
        /// Defaul ctor
        /// </summary>
        public Parameter() { }

        /// <summary>
        /// Copy ctor, questo è un copy constructor per creare una copia della struttura "line"
        /// </summary>
        /// <param name="src"></param>
        public Parameter(Parameter src)
        {
            // src must not be null. The four copied values are all strings, an enum or a byte, so
            // no state is shared with src.
            _mtdParameter = src.MtdParameter;
            _direction = src.Direction;
            _position = src.Position;
            _tagName = src.TagName;
        }
    }
}
