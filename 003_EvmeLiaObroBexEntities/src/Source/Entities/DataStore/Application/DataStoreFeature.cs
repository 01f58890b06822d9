/*
 * Holds one named feature of a piece as a string value, with an optional description and a
 * DataStoreMaster reference. Values passed in as objects are turned into text through SetObjValue,
 * which writes floating and decimal numbers with a fixed decimal point.
 */
using System;

namespace Evmelia.ObroBex.Entities.DataStore.Application {
    /// <summary>
    /// Rappresenta una caratteristica di qualità di un pezzo
    /// </summary>
    public class DataStoreFeature : BaseEntity {
        /// <summary>
        /// Decimal point that SetObjValue uses for float, double and decimal values, whatever the
        /// current culture.
        /// </summary>
        public const string DECIMAL_SEPARATOR = ".";
        private long _id;
        private string _feature;
        private string _value;
        private string _valueDesc;

        private DataStoreMaster _master;

        public long Id {
            get { return _id; }
            set { _id = value; }
        }

        public string Feature {
            get { return _feature; }
            set { _feature = value; }
        }

        public string FeatureTranslate {
            get {
                // Null or empty names are returned unchanged and never reach the translator.
                if (!String.IsNullOrEmpty(Feature))
                    return Language.QuickTranslator.Translate(Feature);
                else
                    return Feature;
            }
        }

        public string Value {
            get { return _value; }
            set { _value = value; }
        }

        public string ValueDescription {
            get { return _valueDesc; }
            set { _valueDesc = value; }
        }

        public DataStoreMaster Master {
            get { return _master; }
            set { _master = value; }
        }

        public DataStoreFeature() { }

        public DataStoreFeature(string feature, Object objValue) {
            _feature = feature;
            SetObjValue(objValue);
        }

        /// <summary>
        /// True only when obj is this very instance; two separate features with the same Feature
        /// and Value compare unequal.
        /// </summary>
        public override bool Equals(object obj) {
            bool isEquals = false;
            if ((obj != null) && (obj is DataStoreFeature)) {
                var oReg = (DataStoreFeature)obj;
                isEquals = (Object)this == (Object)oReg;
            }
            return isEquals;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public void SetObjValue(Object objValue) {
            // Only float, double and decimal use the fixed separator: 3.5 becomes "3.5" even under
            // a culture that writes "3,5". Other types, such as DateTime, are formatted with the
            // current culture, and null becomes an empty string.
            if (objValue is float || objValue is double || objValue is decimal) {
                System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
                numberFormatInfo.NumberDecimalSeparator = DECIMAL_SEPARATOR;
                _value = Convert.ToString(objValue, numberFormatInfo);
            }
            else
                _value = Convert.ToString(objValue);
        }
    }
}
