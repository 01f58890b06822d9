using System;



using System.Runtime.Serialization;

using Evmelia.ObroBex.Entities.XR.ApplicationEnums;



namespace Evmelia.ObroBex.Entities.XR

{
    /// <summary>
    /// Rappresenta la singola quantizzazione del template xr
    /// </summary>
    [DataContract]

    public class QuantityTemplate : BaseEntity
    {

        /// <summary>
        /// Riferimento al template xr a cui appartiene la quantizzazione
        /// </summary>
        private Int32 _templateId;
        [DataMember]
        public Int32 TemplateId
        {
            get { return _templateId; }
            set { _templateId = value; }
        }

        /// <summary>
        /// Identificativo della quantizzazione
        /// </summary>
        private Int32 _quantityTemplateId;
        [DataMember]
        public Int32 QuantityTemplateId
        {
            get { return _quantityTemplateId; }
            set { _quantityTemplateId = value; }
        }

        /// <summary>
        /// Inizio validità del template
        /// </summary>
        private DateTime _start;
        [DataMember]
        public DateTime Start
        {
            get { return _start; }
            set { _start = value; }
        }

        /// <summary>
        /// Fine validità della quantizzazione
        /// </summary>
        private DateTime? _end;
        /// <summary>
        /// Nullable, unlike Start, so a quantization can be stored without an end.
        /// </summary>
        [DataMember]
        public DateTime? End
        {
            get { return _end; }
            set { _end = value; }
        }

        /// <summary>
        /// Identifica se la quantizzazione è di min max 
        /// </summary>
        private Boolean _isMinMax;
        [DataMember]
        public Boolean IsMinMax
        {
            get { return _isMinMax; }
            set { _isMinMax = value; }
        }

        private Decimal _mu;
        [DataMember]
        public Decimal Mu
        {
            get { return _mu; }
            set { _mu = value; }
        }

        /// <summary>
        /// Limiti di controllo associati al template di riferimento
        /// </summary>
        private Decimal _lowerLimit;
        [DataMember]
        public Decimal LowerLimit
        {
            get { return _lowerLimit; }
            set { _lowerLimit = value; }
        }

        private Decimal _upperLimit;
        [DataMember]
        public Decimal UpperLimit
        {
            get { return _upperLimit; }
            set { _upperLimit = value; }
        }
        private Decimal _lowerTollerance;
        [DataMember]
        public Decimal LowerTollerance
        {
            get { return _lowerTollerance; }
            set { _lowerTollerance = value; }
        }

        private Decimal _upperTollerance;
        [DataMember]
        public Decimal UpperTollerance
        {
            get { return _upperTollerance; }
            set { _upperTollerance = value; }
        }

        private Int32 _measureNumber;
        [DataMember]
        public Int32 MeasureNumber
        {
            get { return _measureNumber; }
            set { _measureNumber = value; }
        }

        /// <summary>
        /// Valore dell'avg dei range
        /// </summary>
        private Decimal _rangeAvg;
        [DataMember]
        public Decimal RangeAvg
        {
            get { return _rangeAvg; }
            set { _rangeAvg = value; }
        }

        /// <summary>
        /// Valore di riferimento del controllo (è il valore messo dal cliente
        /// nel campitura <<Specifica>> e quindi non nessun limite associato
        /// Es : es : Spessore di isolamento (valore di riferimento 25.40 mm) 
        /// </summary>
        private Decimal _nominalValue;
        [DataMember]
        public Decimal NominalValue
        {
            get { return _nominalValue; }
            set { _nominalValue = value; }
        }

        private Int32 _frequencySample;
        [DataMember]
        public Int32 FrequencySample
        {
            get { return _frequencySample; }
            set { _frequencySample = value; }
        }

        /// <summary>
        /// Workpieces is the default only for constructed objects. DataContractSerializer skips
        /// initializers, so a missing member deserializes as the enum's zero value.
        /// </summary>
        private MeasureUnitFrequency _unitMeasureFrequencySample = MeasureUnitFrequency.Workpieces;
        [DataMember]
        public MeasureUnitFrequency UnitMeasureFrequencySample
        {
            get { return _unitMeasureFrequencySample; }
            set { _unitMeasureFrequencySample = value; }
        }

        private Decimal _rangeLower;
        [DataMember]
        public Decimal RangeLower
        {
            get { return _rangeLower; }
            set { _rangeLower = value; }
        }

        private Decimal _rangeUpper;
        [DataMember]
        public Decimal RangeUpper
        {
            get { return _rangeUpper; }
            set { _rangeUpper = value; }
        }

        /// <summary>
        /// Tipo di quantizzazione
        /// </summary>
        private QuantityType _quantityType;
        /// <summary>
        /// Not a DataMember. After deserialization it is null while QuantityTemplateName keeps its
        /// serialized value.
        /// </summary>
        public QuantityType QuantityTypeEntity
        {
            get { return _quantityType; }
            set
            {
                // The field is assigned before the name is read. A null value leaves the field
                // null and the old name unchanged, then throws NullReferenceException.
                _quantityType = value;
                // The name is copied at assignment time. Later edits to quantityName on the same
                // QuantityType object do not reach QuantityTemplateName.
                _quantityTemplateName = _quantityType.quantityName;
            }
        }
        string _quantityTemplateName;
        /// <summary>
        /// The private setter leaves QuantityTypeEntity as the only way to change this in code.
        /// DataContractSerializer can still fill it through the private setter.
        /// </summary>
        [DataMember]
        public string QuantityTemplateName
        {
            get { return _quantityTemplateName; }
            private set { _quantityTemplateName = value; }
        }

        /// <summary>
        /// Fattore di moltiplicazione produttività sia nel caso di min/max sia nel caso di normale
        /// </summary>
        private FactorQuantityTemplate _factorQuantityTemplate;
        [DataMember]
        public FactorQuantityTemplate FactorQuantityTemplateEntity
        {
            get { return _factorQuantityTemplate; }
            set { _factorQuantityTemplate = value; }
        }
    }


}
