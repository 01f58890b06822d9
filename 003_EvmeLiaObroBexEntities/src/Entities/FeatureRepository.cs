/*
 * Catalogue entry for one feature: its key, storage name, type, size limits, numeric bounds, error
 * and alarm codes, unit of measure, tag, priority and an Enabled flag. FeatureDefinition copies
 * its settings from an entry like this, and CreateClone duplicates every field through the copy
 * constructor. Identity is the key alone: Equals, Compare and GetHashCode ignore every other
 * field, so two entries with the same key and different settings are equal. IsEmpty looks only at
 * the database name.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Features {
    /// <summary>
    /// Questa entity contiene tutte le informazioni sulle singole Features
    /// disponibili nel sistema gestito da questo Repository.
    /// </summary>
    public class FeatureRepository<TFeatureCode> : BaseEntity {
        
        /// <summary>
        /// private data
        /// </summary>
        private TFeatureCode _key;
        private FeatureType _type;
        private string _dbName = String.Empty;
        /// <summary>
        /// Same unconstrained defaults as FeatureDefinition: a maximum length of 65535 and infinite
        /// bounds with exclusive ends.
        /// </summary>
        private ushort _maxLength = ushort.MaxValue;
        private ushort _precision = 0;
        private ushort _scale = 0;
        private float _min = float.NegativeInfinity;
        private float _max = float.PositiveInfinity;
        private string _errCode = String.Empty;
        private string _lngFeatureCode = String.Empty;
        private string _lngErrCode = String.Empty;
        private string _alarmCode = String.Empty;
        private bool _includeMin = false;
        private bool _includeMax = false;
        private bool _allowNull = true;
        private UnitOfMeasure _unMeas = UnitOfMeasure.None;
        /// <summary>
        /// New entries start enabled, and the copy constructor carries the flag over.
        /// </summary>
        private bool _enabled = true;
        private string _tagName;
        private short _priority;
        /// <summary>
        /// Abilitazione della Feature
        /// </summary>
        public bool Enabled {
            get { return _enabled; }
            set { _enabled = value; }
        }
        /// <summary>
        /// Identifica la Feature
        /// </summary>
        public string DbName {
            get { return _dbName; }
            set { _dbName = value; }
        }
        /// <summary>
        /// Nome tag associato alla feature
        /// </summary>
        public string TagName {
            get { return _tagName; }
            set { _tagName = value; }
        }
        /// <summary>
        /// Priorità della feature
        /// </summary>
        public short Priority {
            get { return _priority; }
            set { _priority = value; }
        }
        /// <summary>
        /// Unità di misura della feature
        /// </summary>
        public UnitOfMeasure UnMeas {
            get { return _unMeas; }
            set { _unMeas = value; }
        }
        /// <summary>
        /// Valore nullo accettato
        /// </summary>
        public bool AllowNull {
            get { return _allowNull; }
            set { _allowNull = value; }
        }
        public string FeatureLocalText {
            get {
                return QuickTranslator.Translate(this._lngFeatureCode);
            }
        }
        /// <summary>
        /// Nome enumerativo
        /// </summary>
        public string FeatureCaption {
            // Without a Formatter this returns LngFeatureCode unchanged; otherwise it returns the
            // Formatter's result for that code.
            get {
                if (Formatter == null)
                {
                    return _lngFeatureCode;
                }
                else
                {
                    return Formatter(_lngFeatureCode);
                }
            }
        }
        /// <summary>
        /// Identifica la Feature
        /// </summary>
        public TFeatureCode Key {
            get { return _key; }
            set { _key = value; }
        }
        /// <summary>
        /// Tipo di Dato Utilizzato per la Feature
        /// </summary>
        public FeatureType Type {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Max length of string type features
        /// </summary>
        public ushort MaxLength {
            get { return _maxLength; }
            set { _maxLength = value; }
        }
        /// <summary>
        /// Precisione delle Features numeriche
        /// </summary>
        public ushort Precision {
            get { return _precision; }
            set { _precision = value; }
        }
        /// <summary>
        /// Scala delle Features numeriche
        /// </summary>
        public ushort Scale {
            get { return _scale; }
            set { _scale = value;}
        }
        /// <summary>
        /// min value
        /// </summary>
        public float Min {
            get { return _min; } 
            set { _min = value;}
        }
        /// <summary>
        /// max value
        /// </summary>
        public float Max {
            get { return _max; }
            set { _max = value; }
        }
        /// <summary>
        /// codice errore da generare
        /// </summary>
        public string ErrCode {
            get { return _errCode; }
            set { _errCode = value; }
        }
        public string LngFeatureCode {
            get { return _lngFeatureCode; }
            set { _lngFeatureCode = value; }
        }
        public string LngErrCode {
            get { return _lngErrCode; }
            set { _lngErrCode = value; }
        }
        public string AlarmCode {
            get { return _alarmCode; }
            set { _alarmCode = value; }
        }
        /// <summary>
        /// estremi di valori validi rispetto al min e max
        /// </summary>
        public bool IncludeMax {
            get { return _includeMax; } 
            set { _includeMax = value;}
        }
        public bool IncludeMin {
            get { return _includeMin; } 
            set { _includeMin = value;}
        }

        public FeatureRepository() { }
        public FeatureRepository(string dbName) {
            _dbName = dbName;
        }
        /// <summary>
        /// Copies every field, including Enabled and Priority, which the FeatureDefinition
        /// constructor does not take over.
        /// </summary>
        public FeatureRepository(FeatureRepository<TFeatureCode> fr) {
            _dbName = fr.DbName;
            _key = fr.Key;
            _type = fr.Type;
            _maxLength = fr.MaxLength;
            _precision = fr.Precision;
            _scale = fr.Scale;
            _min = fr.Min;
            _max = fr.Max;
            _errCode = fr.ErrCode;
            _lngFeatureCode = fr.LngFeatureCode;
            _lngErrCode = fr.LngErrCode;
            _alarmCode = fr.AlarmCode;
            _includeMin = fr.IncludeMin;
            _includeMax = fr.IncludeMax;
            _allowNull = fr.AllowNull;
            _unMeas = fr.UnMeas;
            _enabled = fr.Enabled;
            _tagName = fr.TagName;
            _priority = fr.Priority;
        }

        public override BaseEntity CreateClone() {
            
            return new FeatureRepository<TFeatureCode>(this);
        }
        /// <summary>
        /// Equal only to another FeatureRepository of the same TFeatureCode whose Key is equal; any
        /// other object, null included, gives false.
        /// </summary>
        public override bool Equals(object obj) {
            Boolean ret = false;
            if (obj != null && obj is FeatureRepository<TFeatureCode>) {
                ret = (((FeatureRepository<TFeatureCode>)obj).Key).Equals(this._key);
            }
            return ret;
        }
        /// <summary>
        /// Hashes only the key, consistent with Equals.
        /// </summary>
        public override int GetHashCode() {
            return Key.GetHashCode();
        }
        /// <summary>
        /// Compare uses the same key-only equality.
        /// </summary>
        public override bool Compare(BaseEntity match) {
            return Equals(match);
        }
        /// <summary>
        /// Returns the translated text, so printing an entry shows its localised caption.
        /// </summary>
        public override string ToString() {
            return FeatureLocalText;
        }
        /// <summary>
        /// An entry without a database name counts as empty, whatever its key.
        /// </summary>
        public bool IsEmpty() {
            return String.IsNullOrEmpty(_dbName);
        }
    }
}
