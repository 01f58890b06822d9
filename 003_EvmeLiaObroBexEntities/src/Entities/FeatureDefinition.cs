/*
 * Describes how a feature is stored and validated: its key, database name, data type, length,
 * precision, bounds and localisation codes. A definition is built from a FeatureRepository entry
 * or by copying another definition. Feature derives from this class, so its value conversions read
 * Type and Precision from here. Validate checks a candidate value against the type and bounds. It
 * reports every failure, conversion errors included, as the same EntityException carrying the
 * error text code, the feature text code and a '[min - max]' range.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;


using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Features {
    [DataContract(Namespace = "http://schemas.evmelia.it/FeatureDefinition/")]
    public class FeatureDefinition<TFeatureCode> : BaseEntity {
        
        /// <summary>
        /// private data
        /// </summary>
        private TFeatureCode _key;
        private string _dbName;
        private FeatureType _type;
        /// <summary>
        /// The defaults leave a feature unconstrained: a maximum length of 65535 and infinite
        /// bounds, so any finite number passes even when both ends are exclusive.
        /// </summary>
        private UInt16 _maxLength = UInt16.MaxValue;
        private UInt16 _precision = 0;
        private UInt16 _scale = 0;
        private Single _min = Single.NegativeInfinity;
        private Single _max = Single.PositiveInfinity;
        private string _errCode = String.Empty;
        private string _lngFeatureCode = String.Empty;
        private string _lngErrCode = String.Empty;
        private string _allarmCode = String.Empty;
        private bool _includeMax = false;
        private bool _includeMin = false;
        private string _enumName;
        /// <summary>
        /// Decides both whether null or empty values pass Validate and whether a Numeric zero is
        /// accepted.
        /// </summary>
        private bool _allowNull = true;
        private UnitOfMeasure _unMeas = UnitOfMeasure.None;
        private string _test;
        private string _tagName;
        private string _featureGroup;
        private short _priority;

        [DataMember]
        public string FeatureGroup {
            get { return _featureGroup; } 
            set { _featureGroup = value;}
        }
        [DataMember]
        public string Test {
            get { return _test; }
            set { _test = value;}
        }
        [DataMember]
        public string DbName {
            get { return _dbName; }
            set { _dbName = value; }
        }
        [DataMember]
        public UnitOfMeasure UnMeas {
            get { return _unMeas; }
            set { _unMeas = value;}
        }
        [DataMember]
        public bool AllowNull {
            get { return _allowNull; } 
            set { _allowNull = value;}
        }
        /// <summary>
        /// Computed from LngFeatureCode through QuickTranslator on every read; the empty private
        /// setter lets the data contract deserialise the member without storing anything.
        /// </summary>
        [DataMember]
        public string FeatureLocalText {
            get {
                return QuickTranslator.Translate(this._lngFeatureCode);
            }
            private set { }
        }
        [DataMember]
        public string TagName {
            get { return _tagName; }
            set { _tagName = value; }
        }
        public short Priority {
            get { return _priority; }
            set { _priority = value; }
        }
        /// <summary>
        /// FeatureKey and Key read and write the same field; FeatureKey is the one marked for
        /// serialisation and the one AbstractFeatures searches on.
        /// </summary>
        [DataMember]
        public TFeatureCode FeatureKey {
            get { return _key; }
            set { _key = value; }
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
        [DataMember]
        public FeatureType Type {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Max length of string type features
        /// </summary>
        [DataMember]
        public UInt16 MaxLength {
            get { return _maxLength; }
            set { _maxLength = value; }
        }
        /// <summary>
        /// Precisione delle Features numeriche
        /// </summary>
        [DataMember]
        public UInt16 Precision {
            get { return _precision; }
            set { _precision = value; }
        }
        /// <summary>
        /// Scala delle Features numeriche
        /// </summary>
        [DataMember]
        public UInt16 Scale {
            get { return _scale; }
            set { _scale = value;}
        }
        [DataMember]
        public Single Min {
            get { return _min; } 
            set { _min = value;}
        }
        [DataMember]
        public Single Max {
            get { return _max; }
            set { _max = value; }
        }
        [DataMember]
        public string ErrCode {
            get { return _errCode; }
            set { _errCode = value; }
        }
        [DataMember]
        public string LngFeatureCode {
            get { return _lngFeatureCode; }
            set { _lngFeatureCode = value; }
        }
        [DataMember]
        public string LngErrCode {
            get { return _lngErrCode; }
            set { _lngErrCode = value; }
        }
        [DataMember]
        public string AllarmCode {
            get { return _allarmCode; }
            set { _allarmCode = value; }
        }
        [DataMember]
        public bool IncludeMax {
            get { return _includeMax; } 
            set { _includeMax = value;}
        }
        [DataMember]
        public bool IncludeMin {
            get { return _includeMin; } 
            set { _includeMin = value;}
        }
        [DataMember]
        public string EnumName {
            get { return _enumName; } 
            set { _enumName = value;}
        }
        /// <summary>
        /// constructor
        /// </summary>
        public FeatureDefinition() {
        }
        /// <summary>
        /// constructor
        /// </summary>
        public FeatureDefinition(FeatureRepository<TFeatureCode> fr) {
            // EnumName is filled from the repository's FeatureCaption, which is the language code
            // passed through the repository's Formatter when one is set. Priority, Test and
            // FeatureGroup keep their defaults here.
            _key = fr.Key;
            _dbName = fr.DbName;
            _enumName = fr.FeatureCaption;
            _type = fr.Type;
            _maxLength = fr.MaxLength;
            _precision = fr.Precision;
            _scale = fr.Scale;
            _min = fr.Min;
            _max = fr.Max;
            _errCode = fr.ErrCode;
            _lngFeatureCode = fr.LngFeatureCode;
            _lngErrCode = fr.LngErrCode;
            _allarmCode = fr.AlarmCode;
            _includeMin = fr.IncludeMin;
            _includeMax = fr.IncludeMax;
            _allowNull = fr.AllowNull;
            _unMeas = fr.UnMeas;
            _tagName = fr.TagName;
        }
        /// <summary>
        /// constructor
        /// </summary>
        public FeatureDefinition(FeatureDefinition<TFeatureCode> fd) {
            // Reads the key through FeatureKey; Priority, Test and FeatureGroup are left at their
            // defaults, as in the repository constructor.
            _key = fd.FeatureKey;
            _dbName = fd.DbName;
            _enumName = fd.EnumName;
            _type = fd.Type;
            _maxLength = fd.MaxLength;
            _precision = fd.Precision;
            _scale = fd.Scale;
            _min = fd.Min;
            _max = fd.Max;
            _errCode = fd.ErrCode;
            _lngFeatureCode = fd.LngFeatureCode;
            _lngErrCode = fd.LngErrCode;
            _allarmCode = fd.AllarmCode;
            _includeMin = fd.IncludeMin;
            _includeMax = fd.IncludeMax;
            _allowNull = fd.AllowNull;
            _unMeas = fd.UnMeas;
            _tagName = fd.TagName;
        }
        /// <summary>
        /// Returns normally when the value is acceptable and throws EntityException otherwise; it
        /// changes no state.
        /// </summary>
        public void Validate(object value) {
            // Null or an empty string is decided before any type check: it passes when AllowNull
            // is true and fails otherwise.
            if (value == null || (value != null && value.ToString() == "")) {
                if (_allowNull) return;
                throw new EntityException("10500", "FeatureDefinition.Validate", "Invalid feature value", new String[] { _lngErrCode, _lngFeatureCode, "[" + _min.ToString() + " - " + _max.ToString() + "]" });
            }
            // Conversion failures inside the switch (InvalidCastException, FormatException,
            // OverflowException) are caught below and rethrown as the same validation error.
            try {
                Boolean valueOk = false;
                switch (_type) {
                    // Char and Blob count the characters of the string form against MaxLength; for
                    // example, with MaxLength 5, 'abcdef' fails.
                    case FeatureType.Char:
                        string stringValue = Convert.ToString(value);
                        valueOk = stringValue.Length <= _maxLength;
                        break;
                    // Any value that Convert.ToDateTime accepts is valid; dates get no range
                    // check.
                    case FeatureType.Date_Time:
                        DateTime dateValue = Convert.ToDateTime(value);
                        valueOk = true;
                        break;
                    case FeatureType.Numeric:
                        // The value is compared as a float, so a decimal or double with more
                        // digits is rounded before it is checked against Min and Max.
                        float floatValue = Convert.ToSingle(value);
                        // When null is not allowed, zero is rejected as if it were a missing
                        // value, before the range check.
                        if (!_allowNull &&
                            floatValue == 0d)
                            throw new EntityException("10500", "FeatureDefinition.Validate", "Invalid feature value", new String[] { _lngErrCode, _lngFeatureCode, "[" + _min.ToString() + " - " + _max.ToString() + "]" });
                        // IncludeMin and IncludeMax choose closed or open ends; for example, with
                        // Min 0, Max 10, IncludeMin true and IncludeMax false, 0 and 9.9 pass and
                        // 10 fails.
                        if (_includeMin)
                            valueOk = floatValue >= _min;
                        else
                            valueOk = floatValue > _min;
                        if (_includeMax)
                            valueOk &= floatValue <= _max;
                        else
                            valueOk &= floatValue < _max;
                        break;
                    case FeatureType.Blob:
                        string blobValue = Convert.ToString(value);
                        valueOk = blobValue.Length <= _maxLength;
                        break;
                    // YesNo, DoubleValue and any other type are accepted once they are non-empty.
                    default:
                        valueOk = true;
                        break;
                }
                if (!valueOk)
                    throw new EntityException("10500", "FeatureDefinition.Validate", "Invalid feature value", new String[] { _lngErrCode, _lngFeatureCode, "[" + _min.ToString() + " - " + _max.ToString() + "]" });
            }
            catch (InvalidCastException ) {
                throw new EntityException("10500", "FeatureDefinition.Validate", "Invalid feature value", new String[] { _lngErrCode, _lngFeatureCode, "[" + _min.ToString() + " - " + _max.ToString() + "]" });
            }
            catch (FormatException ) {
                throw new EntityException("10500", "FeatureDefinition.Validate", "Invalid feature value", new String[] { _lngErrCode, _lngFeatureCode, "[" + _min.ToString() + " - " + _max.ToString() + "]" });
            }
            catch (OverflowException ) {
                throw new EntityException("10500", "FeatureDefinition.Validate", "Invalid feature value", new String[] { _lngErrCode, _lngFeatureCode, "[" + _min.ToString() + " - " + _max.ToString() + "]" });
            }
        }
    }
}
