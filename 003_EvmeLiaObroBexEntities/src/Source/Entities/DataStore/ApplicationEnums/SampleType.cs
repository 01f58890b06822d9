/*
 * Wraps a SampleType value, pairing it with its database code and a translated display text.
 * Static methods map in both directions, with Generic as the fallback each way, and ToList yields
 * one wrapper per enum member, whose ToString gives the translated text.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.DataStore.ApplicationEnums
{
    /// <summary>
    /// Converte il tipo di campionamento in un valore stringa e viceversa
    /// </summary>
    public class SampleTypeEnum
    {
        #region String constants

        private const string DB_SAMPLE_TYPE_GENERIC = "GENER";
        private const string DB_SAMPLE_TYPE_TEMPERATURE = "TEMPE";
        private const string DB_SAMPLE_TYPE_SPEED = "SPEED";
        private const string DB_SAMPLE_TYPE_TENSION = "TENSI";
        private const string DB_SAMPLE_TYPE_CURRENT = "CURRE";
        private const string DB_SAMPLE_TYPE_WELDING = "WELDING";

        #endregion
        private string _dbText;
        private SampleType _value;

        public SampleTypeEnum(SampleType value)
        {
            _value = value;
            // _dbText is filled once here, but DbText recomputes the code from Value, so it
            // follows later changes to Value.
            _dbText = SampleTypeEnumToDb(value);
        }

        public SampleType Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string LocalText
        {
            get
            {
                // The translation key is prefixed; for example, Speed is looked up as
                // "SampleTypeSpeed", unlike SampleDStoreStatusEnum, which uses the bare member
                // name.
                return QuickTranslator.Translate("SampleType" + _value.ToString());
            }
        }

        public string DbText
        {
            get
            {
                return SampleTypeEnumToDb(Value);
            }
        }

        /// <summary>
        /// Conversion from enum to string
        /// </summary>
        /// <param name="value">The enum value</param>
        /// <returns>String corresponding</returns>
        public static string SampleTypeEnumToDb(SampleType value)
        {
            // Generic has no case of its own and is written as "GENER", as is any value outside
            // the listed members. Welding writes the full word "WELDING", while the other codes
            // have five letters.
            switch (value)
            {
                case SampleType.Temperature:
                    return DB_SAMPLE_TYPE_TEMPERATURE;
                case SampleType.Speed:
                    return DB_SAMPLE_TYPE_SPEED;
                case SampleType.Tension:
                    return DB_SAMPLE_TYPE_TENSION;
                case SampleType.Current:
                    return DB_SAMPLE_TYPE_CURRENT;
                case SampleType.Welding:
                    return DB_SAMPLE_TYPE_WELDING;
            }
            return DB_SAMPLE_TYPE_GENERIC;
        }

        public static SampleType DbToSampleTypeEnum(object value)
        {
            // Convert.ToString accepts any object, so null and DBNull.Value become an empty string
            // and read back as Generic instead of throwing. Unknown codes and case differences
            // such as "speed" also give Generic.
            switch (Convert.ToString(value))
            {
                case DB_SAMPLE_TYPE_TEMPERATURE: return SampleType.Temperature;
                case DB_SAMPLE_TYPE_SPEED: return SampleType.Speed;
                case DB_SAMPLE_TYPE_TENSION: return SampleType.Tension;
                case DB_SAMPLE_TYPE_CURRENT: return SampleType.Current;
                case DB_SAMPLE_TYPE_WELDING: return SampleType.Welding;
                default: return SampleType.Generic;
            }
        }

        public override string ToString()
        {
            return LocalText;
        }

        #region static list methods

        public static IList<SampleTypeEnum> ToList()
        {
            IList<SampleTypeEnum> list = new List<SampleTypeEnum>();
            // Adds one wrapper per declared member, in the order Enum.GetValues returns them,
            // which is by underlying value.
            foreach (SampleType item in Enum.GetValues(typeof(SampleType)))
                list.Add(new SampleTypeEnum(item));
            return list;
        }
        #endregion
    }
}
