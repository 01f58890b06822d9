/*
 * Holds one XR instance filled in by an operator: its template and quantity-template keys,
 * creation time, optional limit and range bounds, the work center, the production order and a
 * collection of Sample objects. AddSample and RemoveSample maintain that collection, creating it
 * on first add. GetTotalMeasureNumber walks the collection and totals the positive numeric
 * measures, either across every sample or only in samples whose measure of a given type equals a
 * filter value. The workCenter and orderId getters flatten the linked objects for reports.
 */
using System;



using System.Runtime.Serialization;

using Evmelia.ObroBex.Entities.Admin.WorkCenter;

using Evmelia.ObroBex.Entities.ProductionOrder.PO;



namespace Evmelia.ObroBex.Entities.XR

{
    /// <summary>
    /// Rappresenta la singola istanza di xr che verrà valorizzata dall'operatore.
    /// </summary>
    [DataContract]

    public class Instance : BaseEntity
    {
        /// <summary>
        /// Not marked DataMember, so under DataContractSerializer this name is not carried across
        /// serialization.
        /// </summary>
        string _quantityTemplateName;
        public string QuantityTemplateName
        {
            get { return _quantityTemplateName; }
            set { _quantityTemplateName = value; }
        }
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

        private Decimal? _lowerLim;
        [DataMember]
        public Decimal? lowerLim
        {
            get { return _lowerLim; }
            set { _lowerLim = value; }
        }

        private Decimal? _upperLim;
        [DataMember]
        public Decimal? upperLim
        {
            get { return _upperLim; }
            set { _upperLim = value; }
        }

        private Decimal? _minRange;
        [DataMember]
        public Decimal? minRange
        {
            get { return _minRange; }
            set { _minRange = value; }
        }

        private Decimal? _maxRange;
        [DataMember]
        public Decimal? maxRange
        {
            get { return _maxRange; }
            set { _maxRange = value; }
        }
        /// <summary>
        /// Riferimento al workcenter che vede invocata l'istanza xr
        /// </summary>
        private Workcenter _wrkCenter;
        [DataMember]
        public Workcenter wrkCenter
        {
            get { return _wrkCenter; }
            set { _wrkCenter = value; }
        }

        /// <summary>
        /// PROPRIETA' PER ESIGENZE REPORT
        /// </summary>
        public string workCenter
        {
            // Reads through wrkCenter with no null check, so wrkCenter must be set before a report
            // reads this; it is not a DataMember, so it is derived on each read rather than
            // serialized.
            get { return wrkCenter.Name; }
        }
        /// <summary>
        /// Informazioni sul PO
        /// </summary>
        private ProductionOrder.PO.ProductionOrder _pOrder;
        [DataMember]
        public ProductionOrder.PO.ProductionOrder pOrder
        {
            get { return _pOrder; }
            set { _pOrder = value; }
        }

        /// <summary>
        /// PER ESIGENZE DI REPORT
        /// </summary>
        public string orderId
        {
            // Same precondition as workCenter: pOrder must be assigned, and the value comes
            // straight from its Po.
            get { return _pOrder.Po; }
        }

        /// <summary>
        /// Lista dei samples
        /// </summary>
        private EntityCollection<Sample> _samples;
        [DataMember]
        public EntityCollection<Sample> Samples
        {
            get { return _samples; }
            set { _samples = value; }
        }
        /// <summary>
        /// Ritorna il numero totale dei campioni per il filtro indicato
        /// </summary>
        /// <param name="measureFilter">valore del filtro</param>
        /// <param name="measure">misura di riferimento per il filtro</param>
        /// <returns></returns>
        public Int32 GetTotalMeasureNumber(String measureFilter, MeasureType measure)
        {
            // The result is a sum of Sample.GetTotMeasureNumber counts; a null collection, or
            // samples with no positive numeric measures, give 0.
            Int32 retVal = 0;
            Int32 TempNumerMeasure = 0;
            if (_samples == null)
                return retVal;
            for (Int32 I = 0; I < _samples.Count; I++)
            {
                Sample smp = _samples[I];
                // A null or empty filter skips matching entirely, and every sample adds its own
                // count in the else branch.
                if (!string.IsNullOrEmpty(measureFilter))
                {
                    Boolean TrovatoMeasure = false;
                    foreach (Measure m in smp.Measures)
                    {
                        if (m.mType.measureTypeId == measure.measureTypeId)
                        {
                            // The filter text is parsed by the measure's data type; if parsing
                            // fails, TrovatoMeasure stays false and the sample is skipped. A null
                            // stored value never equals the parsed one. Decimal and DateTime
                            // parsing follow the current culture.
                            switch (m.mType.dataType)
                            {
                                case ApplicationEnums.MeasureTypeDataType.Boolean:
                                    Boolean valbool = false;
                                    if (Boolean.TryParse(measureFilter, out valbool))
                                        TrovatoMeasure = m.booleanValue == valbool;
                                    break;

                                case ApplicationEnums.MeasureTypeDataType.Date:
                                    DateTime valDate = DateTime.Now;
                                    // The parsed date must equal dateValue to the tick, so a
                                    // filter without a time part only matches values stored at
                                    // midnight.
                                    if (DateTime.TryParse(measureFilter, out valDate))
                                        TrovatoMeasure = m.dateValue == valDate;
                                    break;

                                case ApplicationEnums.MeasureTypeDataType.Numeric:
                                    Decimal valnum = 0.0m;
                                    if (Decimal.TryParse(measureFilter, out valnum))
                                        TrovatoMeasure = m.numericValue == valnum;
                                    break;

                                case ApplicationEnums.MeasureTypeDataType.Text:
                                    // Text is compared ordinally and case-sensitively, with no
                                    // parsing.
                                    TrovatoMeasure = m.textValue == measureFilter;
                                    break;
                            }
                            // Leaves the loop after the first measure of the requested type, so
                            // later measures of that type are not compared.
                            break; //trovata misura
                        }
                    }

                    if (TrovatoMeasure)
                    {
                        TempNumerMeasure = smp.GetTotMeasureNumber;
                        if (TempNumerMeasure > 0)
                            retVal += TempNumerMeasure;

                        // A matching sample that is not ND is paired with a neighbour that has the
                        // same lastMeasure, the next sample first and then the previous one. The
                        // neighbour's count is added even if the neighbour did not match the
                        // filter, so the result depends on sample order. Example: A has 3 positive
                        // measures and is not ND, B has 2, they share lastMeasure, and only A
                        // matches: 3 + 2 = 5. If B also matches and is not ND, B adds 2 + 3,
                        // giving 10.
                        if (smp.sampleType != ApplicationEnums.SampleType.ND)
                        {
                            Int32 ConsideraDoppione = -1;
                            if (I + 1 < _samples.Count && smp.lastMeasure == _samples[I + 1].lastMeasure)
                                ConsideraDoppione = I + 1;
                            else if (I > 0 && smp.lastMeasure == _samples[I - 1].lastMeasure)
                                ConsideraDoppione = I - 1;

                            if (ConsideraDoppione >= 0)
                            {
                                TempNumerMeasure = _samples[ConsideraDoppione].GetTotMeasureNumber;
                                if (TempNumerMeasure > 0)
                                    retVal += TempNumerMeasure;
                            }
                        }
                    }
                }
                else
                {
                    System.Console.WriteLine(smp.GetTotMeasureNumber);
                    TempNumerMeasure = smp.GetTotMeasureNumber;
                    if (TempNumerMeasure > 0)
                        retVal += TempNumerMeasure;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Creates the collection lazily, so Samples stays null until the first add.
        /// </summary>
        public void AddSample(Sample smp)
        {
            if (_samples == null)
                _samples = new EntityCollection<Sample>();
            _samples.Add(smp);
        }

        /// <summary>
        /// Matches on TemplateId, quantityTemplateId, instanceDateTimeCreation and sampleId rather
        /// than by reference. Only the first match is removed, and the method returns at once.
        /// </summary>
        public void RemoveSample(Sample smp)
        {
            if (_samples != null)
            {
                for (Int32 i = 0; i < _samples.Count; i++)
                {
                    if (_samples[i].TemplateId == smp.TemplateId &&
                        _samples[i].quantityTemplateId == smp.quantityTemplateId &&
                        _samples[i].instanceDateTimeCreation == smp.instanceDateTimeCreation &&
                        _samples[i].sampleId == smp.sampleId)
                    {
                        _samples.RemoveAt(i);
                        return;
                    }
                }
                // Reached only after a full pass with no match, so the collection is set to null
                // here only when it was already empty.
                if (_samples.Count == 0)
                {
                    _samples.Clear();
                    _samples = null;
                }
            }
        }


    }




}
