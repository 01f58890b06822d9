/*
 * Holds one laboratory measurement as a flat record: a single named feature and its value for a
 * batch, with feature group, work center, heat, shift, operator, and insert and modification
 * times. The value is kept as text whatever its kind, and FeatureName gives the feature's
 * translated name for display.
 */
using Evmelia.ObroBex.Entities.Language;
using System;

namespace Evmelia.ObroBex.Entities.QualityCheck.Laboratory
{
    /// <summary>
    /// L'Oggetto LaboratoryMeasurement gestisce i dati dei Laboaroty Sample che vengono salvati nel DB
    /// </summary>
    [Serializable]
    public class LaboratoryMeasurement : BaseEntity
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _batchCode;
        public string BatchCode
        {
            get { return _batchCode; }
            set { _batchCode = value; }
        }
        private string _featureGroup;
        public string FeatureGroup
        {
            get { return _featureGroup; }
            set { _featureGroup = value; }
        }
        /// <summary>
        /// Raw feature key; FeatureName passes it to QuickTranslator for the translated text.
        /// </summary>
        private string _feature;
        public string Feature
        {
            get { return _feature; }
            set { _feature = value; }
        }
        /// <summary>
        /// Restituisce il nome della Features tradotto nella lingua impostata
        /// </summary>
        public string FeatureName 
        { 
            get 
            {
                // Returns an empty string for a null or empty Feature instead of translating it.
                if (!string.IsNullOrEmpty(Feature))
                    return QuickTranslator.Translate(Feature);
                else
                    return string.Empty;
            } 
        }

        /// <summary>
        /// Stored as a string, so callers must parse numeric values before any comparison or
        /// arithmetic.
        /// </summary>
        private string _featureValue;
        public string FeatureValue
        {
            get { return _featureValue; }
            set { _featureValue = value; }
        }
        private string _workcenter;
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        private string _heat;
        public string Heat
        {
            get { return _heat; }
            set { _heat = value; }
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
        /// Optional identifiers stored alongside the Shift and Operator display text; null when not
        /// set.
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
        /// <summary>
        /// InsDate and ModDate are plain DateTime values that nothing here stamps automatically; a
        /// new object holds DateTime.MinValue until they are assigned.
        /// </summary>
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
