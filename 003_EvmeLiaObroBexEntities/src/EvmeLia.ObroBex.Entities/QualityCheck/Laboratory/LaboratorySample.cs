using Evmelia.ObroBex.Entities.Language;
using System;
using Evmelia.ObroBex.Entities.Features;

namespace Evmelia.ObroBex.Entities.QualityCheck.Laboratory
{
    /// <summary>
    /// L'Oggetto gestisce i dati dei Laboaroty Sample che vengono salvati nel DB
    /// </summary>
    [Serializable]
    public class LaboratorySample : Entities.ProductionOrder.CPT.BatchField
    {
        /// <summary>
        /// Adds heat, customer and dimensional data to the fields inherited from BatchField.
        /// </summary>
        private string _heat;

        /// <summary>
        /// Property che rappresenta il Codice del Heat / Colata
        /// </summary>
        public string Heat
        {
            get { return _heat; }
            set { _heat = value; }
        }

        private string _year;
        /// <summary>
        /// Property Year, rappresenta l'ultima cifra dell'anno che 
        /// il Cliente usa come prefisso del lotto.
        /// </summary>
        public string Year
        {
            get { return _year; }
            set { _year = value; }
        }
        /// <summary>
        /// _batch has no public setter, so only derived classes assign it and Batch is null
        /// otherwise. Batch_father holds a code and is set independently of this object.
        /// </summary>
        protected Evmelia.ObroBex.Entities.ProductionOrder.CPT.BatchField _batch;
        /// <summary>
        /// Property Batch che contiene il Batch originale da RollingMill
        /// </summary>
        public virtual Entities.ProductionOrder.CPT.BatchField Batch
        {
            get { return _batch; }
        }

        private string _batch_father;
        /// <summary>
        /// Property Batch_Father che contiene il Codice del Batch originale da RollingMill
        /// </summary>
        public string Batch_father
        {
            get { return _batch_father; }
            set { _batch_father = value; }
        }
        private string _customer;
        /// <summary>
        /// Property Customer che rappresenta il Cliente a cui appartiene il Lotto.
        /// </summary>
        public string Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }
        /// <summary>
        /// Diameters and wall thickness default to 0 until set, so 0 cannot be told apart from a
        /// value never assigned.
        /// </summary>
        private double _diameter1;
        public double Diameter1
        {
            get { return _diameter1; }
            set { _diameter1 = value; }
        }
        private double _diameter2;
        public double Diameter2
        {
            get { return _diameter2; }
            set { _diameter2 = value; }
        }

        private double _wallThickness;
        public double WallThickness
        {
            get { return _wallThickness; }
            set { _wallThickness = value; }
        }

        private string _coilNumber;
        public string CoilNumber
        {
            get { return _coilNumber; }
            set { _coilNumber = value; }
        }

        private string _quality;
        public string Quality
        {
            get { return _quality; }
            set { _quality = value; }
        }

        private string _poNumberLot;
        public string PoNumberLot
        {
            get { return _poNumberLot; }
            set { _poNumberLot = value; }
        }

        private string _labIssue;
        public string LabIssue
        {
            get { return _labIssue; }
            set { _labIssue = value; }
        }
    }

    /// <summary>
    /// L'Oggetto gestisce i valori dei test di laboratorio sul prodotto finito
    /// </summary>
    [Serializable]
    public class LabSample : BaseEntity
    {
        #region Features
        /// <summary>
        /// Object che rappresenta il contenitore delle caratteristiche relative
        /// a questo laboratory Sample
        /// </summary>
        protected AbstractFeatures<FeatureCode> _features;

        /// <summary>
        /// Property che mi fornisce l'AbstractFeatures delle Caratteristiche del LabSample
        /// </summary>
        public virtual AbstractFeatures<FeatureCode> Features
        {
            // Only derived classes can assign _features. HeatEntity skips samples whose Features
            // is null when reading or setting values.
            get
            {
                return _features;
            }
        }
        #endregion

        private long _id;

        /// <summary>
        /// HeatEntity.GetLabSamplesById and SetCalculateFeatureValue look samples up by this key.
        /// Nothing here enforces that it is unique.
        /// </summary>
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _entity;
        public string Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }
        private ApplicationEnums.LabSampleTypeEnum _type;
        /// <summary>
        /// La tipologia di questo LabSample  Heat o Batch
        /// </summary>
        public ApplicationEnums.LabSampleTypeEnum Type
        {
            // Type may be null. LabSampleTypeEnum itself falls back to Batch for unknown database
            // text.
            get { return _type; }
            set { _type = value; }
        }

        private string _featureGroup;
        /// <summary>
        /// Property FeatureGroup
        /// </summary>
        public string FeatureGroup
        {
            // HeatEntity.GetLabSamplesByFeatureGroup compares this value with exact,
            // case-sensitive equality.
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }

        /// <summary>
        /// Property calcolata che restituisce la descrizione localizzata sullo strato dei FeatureGroup
        /// </summary>
        public string FeatureGroupDesc
        {
            get
            {
                // A null or empty group returns an empty string without calling the translator.
                if (!string.IsNullOrEmpty(FeatureGroup))
                    return QuickTranslator.Translate(FeatureGroup);
                else
                    return string.Empty;
            }
        }

        public string FeatureGroupDateIns
        {
            // Group description, a space, then InsDate in the current culture's format. With no
            // group the text starts with a space, and an unset InsDate prints DateTime.MinValue.
            get
            { return FeatureGroupDesc + " " + InsDate.ToString(); }
        }

        private string _workcenter;
        /// <summary>
        /// Property Workcenter che rappresenta il Workcenter del PRODUTTORE non di chi la esamina e compila i risultati
        /// </summary>
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        private string _shift;
        public string Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }
        private string _operator;
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        /// <summary>
        /// ShiftId and OperatorId are kept apart from the Shift and Operator texts. Nothing here
        /// ties them together.
        /// </summary>
        private Guid? _shiftId;
        public Guid? ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }
        private Guid? _operatorId;
        public Guid? OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        }
        private DateTime _insDate;
        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }
        private DateTime _modDate;
        public DateTime ModDate
        {
            get { return _modDate; }
            set { _modDate = value; }
        }
    }
}
