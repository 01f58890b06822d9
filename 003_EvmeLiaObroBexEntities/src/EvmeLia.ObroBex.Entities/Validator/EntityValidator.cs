using System;

namespace Evmelia.ObroBex.Entities.Validator
{
    /// <summary>
    /// EN: 
    /// Defines the metadata structure used to store information about rules and various validation procedures applied to different entities.
    /// 
    /// IT:
    /// Definisce la struttura dei metadati utilizzata per immagazzinare informazioni relativi a regole e varie
    /// procedure di validazione applicate sulle diverse entità.
    /// 
    /// </summary>
    public class EntityValidator : BaseEntity
    {
        #region Private Attribs

        private Guid _id;
        private String _assemblyName;
        private String _classFullName;
        private String _propertyName;
        private String _discriminator;
        //MAX LENGTH
        private UInt16 _maxLength = UInt16.MaxValue;
        //al limite e maggiore di
        private Single _max = Single.PositiveInfinity;
        // Al limite o minore di
        private Single _min = Single.NegativeInfinity;
        /// <summary>
        /// Both flags start false. With Max and Min at positive and negative infinity, no finite
        /// value lies on either bound, so the flags only matter once a bound is set.
        /// </summary>
        private Boolean _includeMax = false;
        private Boolean _includeMin = false;
        // Nullabile
        private Boolean _allowNull = true;
        //Codice PropertyErrorKey
        private String _errCode = String.Empty;
        //Testo per il codice di errore
        private String _errorLngCode = String.Empty;

        /// <summary>
        /// Unlike ErrCode and ErrorLngCode, PropertyLngCode, ValueType and the name fields start
        /// null.
        /// </summary>
        private String _propertyLngCode;

        private String _valueType;
        #endregion

        #region Public Properties

        /// <summary>
        /// EN: Unique Identifier of the property.
        /// IT: Identificatore univoco della proprietà.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// EN: Assembly Name (Component) where the target entity is defined
        /// IT: Nome del componente (Namespace del progetto) in cui è definita l'entità
        /// </summary>
        public String AssemblyName
        {
            get { return _assemblyName; }
            set { _assemblyName = value; }
        }

        /// <summary>
        /// EN: Full Name of the Entity (Namespace + Classname)
        /// IT: Nome completo dell'Entity includendo il namespace
        /// </summary>
        public String ClassFullName
        {
            get { return _classFullName; }
            set { _classFullName = value; }
        }

        /// <summary>
        /// EN: Name of the target property; ex: Enabled
        /// IT: Nome della propertà controllata; ex: Enabled
        /// </summary>
        public String PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }

        /// <summary>
        /// EN: Enumeration ID
        /// IT: ID dell'enumeration
        /// </summary>
        public String Discriminator
        {
            get { return _discriminator; }
            set { _discriminator = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        public Boolean AllowNull
        {
            get { return _allowNull; }
            set { _allowNull = value; }
        }

        /// <summary>
        /// Range is 0 to 65535. It starts at UInt16.MaxValue, the widest length the type can hold,
        /// so larger lengths cannot be expressed.
        /// </summary>
        public UInt16 MaxLength
        {
            get { return _maxLength; }
            set { _maxLength = value; }
        }

        /// <summary>
        /// Starts at Single.PositiveInfinity. As a float, a bound keeps about seven significant
        /// digits, so 16777217 is stored as 16777216.
        /// </summary>
        public Single Max
        {
            get { return _max; }
            set { _max = value; }
        }

        /// <summary>
        /// Starts at Single.NegativeInfinity, which is below every finite value.
        /// </summary>
        public Single Min
        {
            get { return _min; }
            set { _min = value; }
        }

        /// <summary>
        /// EN: 
        /// Applicability of the Maximum value check; (ex: [Max] .gte. [Value]). 
        /// If included the check will be: (ex: [Max] .geq. [Value])
        /// 
        /// IT:
        /// Valore di applicabilità del controllo del valore massimo; (ex: [Max] .gte. [Value]). 
        /// Se incluso sarà invece (ex: [Max] .geq. [Value])
        /// </summary>
        public Boolean IncludeMax
        {
            get { return _includeMax; }
            set { _includeMax = value; }
        }

        /// <summary>
        /// EN: 
        /// Applicability of the Minimum value check; (ex: [Min] .lt. [Value]). 
        /// If included the check will be: (ex: [Min] .leq. [Value]).
        /// 
        /// IT:
        /// Applicabilità del controllo del valore minimo;
        /// (ex: [Min] .lt. Value]). 
        /// Se incluso sarà invece (ex: [Min] .leq. [Value]
        /// </summary>
        public Boolean IncludeMin
        {
            get { return _includeMin; }
            set { _includeMin = value; }
        }

        /// <summary>
        /// EN: Standard ErrorID, ex: ERRKY-007
        /// IT: ErrorID standard, ex: ERRKY-007
        /// </summary>
        public String ErrCode
        {
            // Starts as String.Empty rather than null, as does ErrorLngCode.
            get { return _errCode; }
            set { _errCode = value; }
        }

        /// <summary>
        /// EN: Multilanguage code of the error to be handled
        /// IT: Codice multilingua per l'errore da gestire
        /// </summary>
        public String ErrorLngCode
        {
            get { return _errorLngCode; }
            set { _errorLngCode = value; }
        }

        /// <summary>
        /// EN: Code of the property
        /// IT: Codice della proprietà
        /// </summary>
        public String PropertyLngCode
        {
            get { return _propertyLngCode; }
            set { _propertyLngCode = value; }
        }

        /// <summary>
        /// EN: (STRING, INT, SINGLE, BYTE)
        /// IT: (STRING, INT, SINGLE, BYTE)
        /// </summary>
        public String ValueType
        {
            // Free text. Nothing here restricts it to the listed names or checks its case.
            get { return _valueType; }
            set { _valueType = value; }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// EN: Default Constructor
        /// IT: Costruttore di default
        /// </summary>
        public EntityValidator()
            : base()
        {
        }
        #endregion
    }
}
