namespace Evmelia.ObroBex.Entities.Tracking
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Metodo da invocare
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/MethodEntity/")]
    public class MethodEntity : BaseEntity
    {
        private string _name;
        private string _assembly;
        /// <summary>
        /// Name and MethodName are separate fields. Both are copied by the copy constructor.
        /// </summary>
        private string _methodName;
        private IList<Parameter> _parameters;

        private bool _isNew = false;

        /// <summary>
        /// Identifica se l'istanza è nuova o fa riferimento a un IEvents.  L'istanza viene creata ad ogni esecuzione,
        /// quindi per invocare il metodo è necessario passare la copia.
        /// </summary>
        [DataMember()]
        public bool IsNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }

        /// <summary>
        /// Nome del metodo
        /// </summary>
        [DataMember()]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        /// <summary>
        /// Nome della dll
        /// </summary>
        [DataMember()]
        public string Assembly
        {
            get { return _assembly; }
            set { _assembly = value; }
        }
        
        /// <summary>
        /// Nome del metodo
        /// </summary>
        [DataMember()]
        public string MethodName
        {
            get { return _methodName; }
            set { _methodName = value; }
        }
        
        /// <summary>
        /// Lista dei parametri
        /// </summary>
        [DataMember()]
        public IList<Parameter> Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public MethodEntity() { }

        /// <summary>
        /// Dato un metodo le istruzioni di programma vengono eseguite
        /// tramite reflection - invoke.  
        /// Ad ogni esecuzione viene creata una nuova istanza del metodo. 
        /// Questo è un copy constructor per creare una copia della struttura "line"
        /// </summary>
        /// <param name="src"></param>
        public MethodEntity(MethodEntity src)
        {
            // src must not be null; its properties are read directly.
            _name = src.Name;
            _assembly = src.Assembly;
            _methodName = src.MethodName;

            // A null Parameters stays null in the copy, and an empty list gives an empty list.
            if (src.Parameters != null)
            {
                // The copy gets a new list with a new Parameter for each element. Editing the
                // copy's parameters leaves src's untouched. A null element throws inside the
                // Parameter copy constructor.
                _parameters = new List<Parameter>();
                foreach (Parameter p in src.Parameters)
                {
                    Parameter newp = new Parameter(p);
                    _parameters.Add(newp);
                }
            }
        }
    }
}
