/*
 * Models one sample of an XR instance: the four key fields that also identify its measures, its
 * type, average, range, in-range and in-limit flags, last-measure and end times, and a lazily
 * created collection of Measure objects. AddMeasure and RemoveMeasure maintain that collection.
 * GetTotMeasureNumber counts the measures with a positive numeric value, and
 * Instance.GetTotalMeasureNumber sums those counts across samples.
 */
using System;



using System.Runtime.Serialization;

using Evmelia.ObroBex.Entities.XR.ApplicationEnums;



namespace Evmelia.ObroBex.Entities.XR

{
    /// <summary>
    /// Rappresenta il campione di una determinata isntance xr
    /// </summary>
    [DataContract]

    public class Sample : BaseEntity
    {
        /// <summary>
        /// Riferimento al template xr di riferimento
        /// </summary>
        private Int32 _templateId;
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
        /// Defaults to ND. Instance.GetTotalMeasureNumber pairs only non-ND samples with a
        /// neighbour, so a sample left at the default never pulls in a neighbour's count.
        /// </summary>
        private SampleType _sampleType = SampleType.ND;
        [DataMember]
        public SampleType sampleType
        {
            get { return _sampleType; }
            set { _sampleType = value; }
        }

        /// <summary>
        /// Media campione
        /// </summary>
        private Decimal _avgValue;
        [DataMember]
        public Decimal avgValue
        {
            get { return _avgValue; }
            set { _avgValue = value; }
        }
        /// <summary>
        /// Range campione
        /// </summary>
        private Decimal _range;
        [DataMember]
        public Decimal range
        {
            get { return _range; }
            set { _range = value; }
        }

        /// <summary>
        /// Campione in range
        /// </summary>
        private Boolean _inRange;
        /// <summary>
        /// Both flags are stored as given; nothing in this class checks avgValue or range against
        /// any limit.
        /// </summary>
        [DataMember]
        public Boolean inRange
        {
            get { return _inRange; }
            set { _inRange = value; }
        }

        /// <summary>
        /// Campione nei limiti di controllo
        /// </summary>
        private Boolean _inLimit;
        [DataMember]
        public Boolean inLimit
        {
            get { return _inLimit; }
            set { _inLimit = value; }
        }

        /// <summary>
        /// Instance compares this value between adjacent samples to pair them; because it is
        /// nullable, two unset values compare equal.
        /// </summary>
        private DateTime? _lastMeasure;
        [DataMember]
        public DateTime? lastMeasure
        {
            get { return _lastMeasure; }
            set { _lastMeasure = value; }
        }
        private DateTime? _dtEnd;
        [DataMember]
        public DateTime? dtEnd
        {
            get { return _dtEnd; }
            set { _dtEnd = value; }
        }
        /// <summary>
        /// Lista delle misure del campione
        /// </summary>
        private EntityCollection<Measure> _measure;
        [DataMember]
        public EntityCollection<Measure> Measures
        {
            get { return _measure; }
            set { _measure = value; }
        }

        /// <summary>
        /// Creates the collection on first add, so Measures is null for a sample that has no
        /// measures.
        /// </summary>
        public void AddMeasure(Measure mt)
        {
            if (_measure == null)
                _measure = new EntityCollection<Measure>();
            _measure.Add(mt);
        }
        public void RemoveMeasure(Measure mt)
        {
            if (_measure != null)
            {
                for (Int32 i = 0; i < _measure.Count; i++)
                {
                    // Matches on five fields, the four sample keys plus measureProg, rather than
                    // by reference. Only the first match is removed before returning.
                    if (_measure[i].TemplateId == mt.TemplateId &&
                        _measure[i].quantityTemplateId == mt.quantityTemplateId &&
                        _measure[i].instanceDateTimeCreation == mt.instanceDateTimeCreation &&
                        _measure[i].sampleId == mt.sampleId &&
                        _measure[i].measureProg == mt.measureProg
                        )
                    {
                        _measure.RemoveAt(i);
                        return;
                    }
                }
                // Reached only when the loop ends without a match, so the collection becomes null
                // here only if it was already empty.
                if (_measure.Count == 0)
                {
                    _measure.Clear();
                    _measure = null;
                }
            }
        }
        /// <summary>
        /// Ritorna il numero delle rilavamenti presenti nel campione
        /// </summary>
        public Int32 GetTotMeasureNumber
        {
            get
            {
                // Counts only measures whose numericValue is set and above zero; null, zero,
                // negative and non-numeric measures add nothing. Example: the values 2.5, 0, null
                // and -1 give 1. With no collection the count is 0.
                Int32 retVal = 0;
                if (_measure == null)
                    return retVal;
                foreach (Measure mx in _measure)
                {
                    if (mx.numericValue != null && mx.numericValue > 0.0m)
                        retVal++;
                }
                return retVal;
            }
        }


    }
}
