using System;



using System.Runtime.Serialization;



namespace Evmelia.ObroBex.Entities.XR

{
    /// <summary>
    /// Rappresenta il singolo valore di una misura dell'XR.
    /// </summary>
    [DataContract]

    public class Measure : BaseEntity
    {

        /// <summary>
        /// Riferimento al template xr di riferimento
        /// </summary>
        private Int32 _templateId;
        /// <summary>
        /// Together with quantityTemplateId, instanceDateTimeCreation, sampleId and measureProg,
        /// this forms the key that Sample.RemoveMeasure uses to find a measure.
        /// </summary>
        [DataMember]
        public Int32 TemplateId
        {
            get { return _templateId; }
            set { _templateId = value; }
        }

        /// <summary>
        /// Riferiemento alla quantizzazione del template xr
        /// </summary>
        private Int32 _quantityTemplate;
        [DataMember]
        public Int32 quantityTemplateId
        {
            get { return _quantityTemplate; }
            set { _quantityTemplate = value; }
        }

        /// <summary>
        /// Data di riferimento dell'istanza xr
        /// </summary>
        private DateTime _instanceDateTimeCreation;
        [DataMember]
        public DateTime instanceDateTimeCreation
        {
            get { return _instanceDateTimeCreation; }
            set { _instanceDateTimeCreation = value; }
        }

        /// <summary>
        /// Identifica il campione
        /// </summary>
        private Int32 _sampleId;
        [DataMember]
        public Int32 sampleId
        {
            get { return _sampleId; }
            set { _sampleId = value; }
        }

        /// <summary>
        ///  Indica il progressivo delle misure
        /// </summary>
        private Int32 _measureProg;
        [DataMember]
        public Int32 measureProg
        {
            get { return _measureProg; }
            set { _measureProg = value; }
        }

        #region Valori_Misura
        /// <summary>
        /// Not a DataMember, so it never travels with the contract. A deserialized measure always
        /// has it false, because the field starts at default.
        /// </summary>
        private bool _measureUpdate = false;

        public bool MeasureUpdate
        {
            get { return _measureUpdate; }
            set { _measureUpdate = value; }
        }

        /// <summary>
        /// Valore associato al campione di tipo numerico
        /// </summary>
        private Decimal? _numericValue;
        /// <summary>
        /// Sample.GetTotMeasureNumber counts a measure only when this is non-null and greater than
        /// zero. Zero, negative and non-numeric readings are not counted.
        /// </summary>
        [DataMember]
        public Decimal? numericValue
        {
            get { return _numericValue; }
            set { _numericValue = value; }
        }

        /// <summary>
        /// Valore associato al campione di tipo booleano
        /// </summary>
        private Boolean? _booleanValue;
        /// <summary>
        /// Instance.GetTotalMeasureNumber reads only the value matching mType.dataType; the other
        /// typed values are ignored there.
        /// </summary>
        [DataMember]
        public Boolean? booleanValue
        {
            get { return _booleanValue; }
            set { _booleanValue = value; }
        }

        /// <summary>
        /// Valore associato al campione di timepo data
        /// </summary>
        private DateTime? _dateValue;
        [DataMember]
        public DateTime? dateValue
        {
            get { return _dateValue; }
            set { _dateValue = value; }
        }
        /// <summary>
        /// Valore associato al campione di tipo testo
        /// </summary>
        private String _textValue;
        [DataMember]
        public String textValue
        {
            get { return _textValue; }
            set { _textValue = value; }
        }
        #endregion
        /// <summary>
        /// Tipo di misura
        /// </summary>
        private MeasureType _measureType;
        [DataMember]
        public MeasureType mType
        {
            get { return _measureType; }
            set { _measureType = value; }
        }
        /// <summary>
        /// Not serialized; mType must be set first, or this getter throws NullReferenceException.
        /// </summary>
        public Int32 measureTypeId
        {
            get
            {
                return _measureType.measureTypeId;
            }
        }

    }
}
