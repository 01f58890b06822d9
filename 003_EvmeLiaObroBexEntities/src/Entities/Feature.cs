/*
 * Holds one typed feature value on top of its definition and keeps a native value and its raw
 * string form in step. Setting DataValue normalises the input and rebuilds the string, while
 * setting RawStringValue parses the string back into a value. The static Parse, ToRawStringValue
 * and ToDataValue overloads switch on FeatureType, and for Numeric features they pick decimal,
 * double or float from the precision. The protected instance overloads pass in this feature's Type
 * and Precision. Both conversions read the definition, so the base constructor must set Type and
 * Precision before any value is assigned.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Globalization;


using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Features {
    [DataContract(Namespace = "http://schemas.evmelia.it/Feature/")]
    public class Feature<TFeatureCode> : FeatureDefinition<TFeatureCode> {

        /// <summary>
        /// In this custom format '/' and ':' stand for the current culture's date and time
        /// separators. Parsing and formatting both use the current culture, so text round-trips
        /// only under the same culture.
        /// </summary>
        private const string DATE_TIME_FORMAT = "dd/MM/yyyy HH:mm:ss";
        public const string DECIMAL_SEPARATOR = @".";
        /// <summary>
        /// Numeric values with a precision up to 6 are held as float, 7 to 15 as double, and above
        /// 15 (or with no precision) as decimal; for example, precision 10 yields a double.
        /// </summary>
        private const UInt16 SINGLE_PRECISION_UPPER_THRESOLD = 6;
        private const UInt16 DOUBLE_PRECISION_UPPER_THRESOLD = 15;

        /// <summary>
        /// Only meaningful for DoubleValue features; the DataValueDesc property blanks it for every
        /// other type.
        /// </summary>
        private string _dataValueDesc = String.Empty;
        private string _rawStringValue;
        private object _dataValue;
        private Boolean _valueOK;

        [DataMember]
        public object DataValue {
            get { return _dataValue; }
            // Normalises the input first and then builds the raw string from the normalised value,
            // so both fields describe the same value; a null input clears both.
            set {
                _dataValue = ToDataValue(value);
                _rawStringValue = ToRawStringValue(_dataValue);
            }
        }

        [DataMember]
        public string RawStringValue {
            get { return _rawStringValue; }
            // Stores the text as given and then parses it; text that does not fit the type, such
            // as 'yes' on a YesNo feature, makes the parser throw after _rawStringValue has
            // already been replaced.
            set {
                _rawStringValue = value;
                _dataValue = this.Parse(_rawStringValue);
            }
        }

        [DataMember]
        public string DataValueDesc {
            get {
                // Reads and writes are both filtered on Type, so a feature of any type other than
                // DoubleValue always reports an empty description.
                if (Type == FeatureType.DoubleValue)
                    return _dataValueDesc;
                else
                    return string.Empty;
            }
            set {
                if (Type == FeatureType.DoubleValue)
                    _dataValueDesc = value;
                else
                    _dataValueDesc = String.Empty;
            }
        }

        public string Caption {
            get {
                return FeatureLocalText;
            }
        }

        /// <summary>
        /// Tests the raw string, so a feature whose value is null, or that was set from an empty
        /// string, counts as empty.
        /// </summary>
        public bool IsEmpty() {
            return string.IsNullOrEmpty(_rawStringValue);
        }

        /// <summary>
        /// Copies the definition through the base constructor and leaves the value null.
        /// </summary>
        public Feature(FeatureDefinition<TFeatureCode> featureDef) :
            base(featureDef) {
        }
        /// <summary>
        /// Chaining to this(featureDef) sets Type and Precision first, and the RawStringValue
        /// setter needs both to parse the text.
        /// </summary>
        public Feature(FeatureDefinition<TFeatureCode> featureDef, string rawStringValue) :
            this(featureDef) {
            RawStringValue = rawStringValue;
        }
        public Feature(FeatureDefinition<TFeatureCode> featureDef, object dataValue) :
            this(featureDef) {
            DataValue = dataValue;
        }
        /// <summary>
        /// Copies the value fields directly, without running the conversions again.
        /// </summary>
        public Feature(Feature<TFeatureCode> src) :
            base(src) {
            _dataValue = src.DataValue;
            _rawStringValue = src.RawStringValue;
            _dataValueDesc = String.Copy(src.DataValueDesc);
        }

        /// <summary>
        /// imposta il valore da stringa
        /// </summary>
        public static object Parse(string rawStringValue ,FeatureType type) {
            return Parse(rawStringValue, type, null);
        }
        /// <summary>
        /// Null or empty text gives null for every type. Date_Time text must match DATE_TIME_FORMAT
        /// exactly. YesNo text must be a byte number, so '0' gives false and '1' gives true, while
        /// 'true' throws FormatException. DoubleValue, Blob and any unlisted type return the text
        /// unchanged.
        /// </summary>
        public static object Parse(string rawStringValue, FeatureType type, UInt16? precision) {
            if (String.IsNullOrEmpty(rawStringValue)) {
                return null;
            }
            switch (type) {
                case FeatureType.DoubleValue:
                    return rawStringValue;
                case FeatureType.Date_Time:
                    return DateTime.ParseExact(rawStringValue, DATE_TIME_FORMAT, null);
                case FeatureType.Numeric:
                    return ParseNum(rawStringValue, precision);
                case FeatureType.YesNo:
                    return Convert.ToBoolean(Convert.ToByte(rawStringValue));
                case FeatureType.Blob:
                    return rawStringValue;
            }
            return rawStringValue;
        }
        public static String ToRawStringValue(object dataValue,FeatureType type) {
            return ToRawStringValue(dataValue, type, null);
        }
        /// <summary>
        /// The inverse of Parse: YesNo goes through a byte to '0' or '1', Date_Time uses
        /// DATE_TIME_FORMAT, Numeric goes through ToRawStringValueNum, and everything else uses
        /// Convert.ToString.
        /// </summary>
        public static String ToRawStringValue(object dataValue, FeatureType type, UInt16? precision) {
            if (dataValue == null) {
                return null;
            }
            switch (type) {
                case FeatureType.DoubleValue:
                    return Convert.ToString(dataValue);
                case FeatureType.Date_Time:
                    return Convert.ToDateTime(dataValue).ToString(DATE_TIME_FORMAT);
                case FeatureType.Numeric:
                    return ToRawStringValueNum(dataValue, precision);
                case FeatureType.YesNo:
                    return Convert.ToString(Convert.ToByte(dataValue));
                case FeatureType.Blob:
                    return Convert.ToString(dataValue);
            }
            return Convert.ToString(dataValue);
        }
        public static object ToDataValue(object value, FeatureType type) {
            return ToDataValue(value, type, null);
        }
        /// <summary>
        /// Converts any input to the stored form. YesNo tries boolean text first and then byte
        /// text, so 'True' gives true, '3' gives true and '0' gives false, while any other text,
        /// such as 'yes', gives false instead of throwing.
        /// </summary>
        public static object ToDataValue(object value, FeatureType type, UInt16? precision) {
            if (value is Nullable) {
                return null;
            }
            if (value == null) {
                return null;
            }
            switch (type) {
                case FeatureType.DoubleValue:
                    return Convert.ToString(value);
                case FeatureType.Date_Time:
                    return Convert.ToDateTime(value);
                case FeatureType.Numeric:
                    return ToDataValueNum(value, precision);
                case FeatureType.YesNo:
                    Boolean res;
                    Byte num;
                    if (Boolean.TryParse(Convert.ToString(value), out res))
                        return res;
                    else if (Byte.TryParse(Convert.ToString(value), out num))
                        return num != 0;
                    else
                        return false;
                case FeatureType.Blob:
                    return Convert.ToString(value);
            }
            return Convert.ToString(value);
        }
        /// <summary>
        /// The instance overloads always pass a precision, so the decimal path is taken only when
        /// Precision exceeds 15; with the default Precision of 0, Numeric values are stored as
        /// float.
        /// </summary>
        protected object Parse(string rawStringValue) {
            return Parse(rawStringValue, Type, this.Precision);
        }
        protected String ToRawStringValue(object dataValue) {
            return ToRawStringValue(dataValue, Type, Precision);
        }
        protected object ToDataValue(object value) {
            return ToDataValue(value, Type, Precision);
        }
        /// <summary>
        /// Trims the text and parses it with '.' as the decimal separator, ignoring the culture's
        /// own separator; with precision 2, ' 3.25 ' becomes the float 3.25.
        /// </summary>
        private static object ParseNum(string rawStringValue,UInt16? precision) {
            Object ret = null;
            NumberFormatInfo dec = new NumberFormatInfo();
            dec.NumberDecimalSeparator = DECIMAL_SEPARATOR;
            rawStringValue = rawStringValue.Trim();
            if (!precision.HasValue || precision > DOUBLE_PRECISION_UPPER_THRESOLD) {
                ret = Decimal.Parse(rawStringValue, dec);
            } else if (precision > SINGLE_PRECISION_UPPER_THRESOLD) {
                ret = Double.Parse(rawStringValue,dec);
            } else {
                ret = Single.Parse(rawStringValue,dec);
            }
            return ret;
        }

        private static String ToRawStringValueNum(object dataValue, UInt16? precision) {
            String ret = String.Empty;
            NumberFormatInfo dec = new NumberFormatInfo();
            dec.NumberDecimalSeparator = DECIMAL_SEPARATOR;

            if (!precision.HasValue || precision > DOUBLE_PRECISION_UPPER_THRESOLD) {
                ret = Convert.ToDecimal(dataValue).ToString(dec);
            } else if (precision > SINGLE_PRECISION_UPPER_THRESOLD) {
                ret = Convert.ToDouble(dataValue).ToString(dec);
            } else {
                ret = Convert.ToSingle(dataValue).ToString(dec);
            }
            return ret;
        }

        /// <summary>
        /// Uses the same precision tiers as ParseNum. The format provider matters only when the
        /// input is a string; for example, '1.5' with precision 8 becomes the double 1.5.
        /// </summary>
        private static object ToDataValueNum(object value, UInt16? precision) {
            Object ret = null;
            NumberFormatInfo dec = new NumberFormatInfo();
            dec.NumberDecimalSeparator = DECIMAL_SEPARATOR;
            if (!precision.HasValue || precision > DOUBLE_PRECISION_UPPER_THRESOLD) {
                ret = Convert.ToDecimal(value, dec);
            } else if (precision > SINGLE_PRECISION_UPPER_THRESOLD) {
                ret = Convert.ToDouble(value, dec);
            }
            else {
                ret = Convert.ToSingle(value, dec);
            }
            return ret;
        }

        public Boolean ValueOK {
            get { return _valueOK; }
            set { _valueOK = value; }
        }
    }
}
