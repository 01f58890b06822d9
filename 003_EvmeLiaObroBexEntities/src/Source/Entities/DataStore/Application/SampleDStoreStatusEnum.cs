/*
 * Wraps a SampleDataStoreStatus value, pairing it with its database text code and a translated
 * display text. Two static methods map between enum and code, one in each direction, and ToList
 * builds one wrapper per enum member. ToString returns the translated text.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.DataStore.Application {

    /// <summary>
    /// Converte lo stato del campione in un valore stringa  e viceversa
    /// </summary>
    public class SampleDStoreStatusEnum {
        #region String constants

        private const string DB_SAMPLEDS_NONE = "NONE";
        private const string DB_SAMPLEDS_EXPORTED = "EXPO";
        private const string DB_SAMPLEDS_NEW = "NEW";
        private const string DB_SAMPLEDS_CLOSE = "CLOS";
        #endregion
        private string _dbText;
        private SampleDataStoreStatus _value;

        /// <summary>
        /// The constructor also fills _dbText, but DbText recomputes the code from Value on every
        /// read, so it stays correct after Value is changed.
        /// </summary>
        public SampleDStoreStatusEnum(SampleDataStoreStatus value) {
            _value = value;
            _dbText = SampleDStoreStatusEnumToDb(value);
        }

        public SampleDataStoreStatus Value {
            get { return _value; }
            set { _value = value; }
        }

        public string LocalText {
            get {
                // The enum member name is the translation key; for example, Close is looked up as
                // "Close".
                return QuickTranslator.Translate(_value.ToString());
            }
        }

        public string DbText {
            get {
                return SampleDStoreStatusEnumToDb(Value);
            }
        }

        /// <summary>
        /// Conversion from enum to string
        /// </summary>
        /// <param name="value">The enum value</param>
        /// <returns>String corresponding</returns>
        public static string SampleDStoreStatusEnumToDb(SampleDataStoreStatus value) {
            // Each known status has its own code; for example, Exported becomes "EXPO". A value
            // outside the four cases falls through to "NONE".
            switch (value)
            {
                case SampleDataStoreStatus.None:
                    return DB_SAMPLEDS_NONE;
                case SampleDataStoreStatus.New:
                    return DB_SAMPLEDS_NEW;
                case SampleDataStoreStatus.Exported:
                    return DB_SAMPLEDS_EXPORTED;
                case SampleDataStoreStatus.Close:
                    return DB_SAMPLEDS_CLOSE;
            }
            return DB_SAMPLEDS_NONE;
        }

        public static SampleDataStoreStatus DbSampleDataStoreStatusToEnum(object value) {
            // The cast needs a string. Null reaches the default and gives None, as does any
            // unknown code, while a non-string such as DBNull.Value throws InvalidCastException.
            // Codes match case-sensitively, so "new" also gives None.
            switch ((String)value)
            {
                case DB_SAMPLEDS_NONE: return SampleDataStoreStatus.None;
                case DB_SAMPLEDS_NEW: return SampleDataStoreStatus.New;
                case DB_SAMPLEDS_EXPORTED: return SampleDataStoreStatus.Exported;
                case DB_SAMPLEDS_CLOSE: return SampleDataStoreStatus.Close;
                default: return SampleDataStoreStatus.None;
            }
        }

        public override string ToString() {
            return LocalText;
        }

        #region static list methods

        public static IList<SampleDStoreStatusEnum> ToList() {
            IList<SampleDStoreStatusEnum> list = new List<SampleDStoreStatusEnum>();
            // The order follows Enum.GetValues, which sorts by underlying value.
            foreach (SampleDataStoreStatus item in Enum.GetValues(typeof(SampleDataStoreStatus)))
                list.Add(new SampleDStoreStatusEnum(item));
            return list;
        }
        #endregion
    }
}
