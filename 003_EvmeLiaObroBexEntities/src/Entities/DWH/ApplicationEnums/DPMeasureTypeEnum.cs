/*
 * Maps the measure-type enumeration to and from the short codes stored in the database. Both
 * methods read the same private constants, so adding a type needs a constant plus a case in each
 * switch. Any value that is not matched falls back to the generic type or its code, so neither
 * direction throws on unknown input.
 */
using System;

namespace Evmelia.ObroBex.Entities.DWH.ApplicationEnums {
    public static class DPMeasureTypeEnum {
        private const string DB_SAMPLE_TYPE_GENERIC = "GENER";
        private const string DB_SAMPLE_TYPE_TEMPERATURE = "TEMPE";
        private const string DB_SAMPLE_TYPE_SPEED = "SPEED";
        private const string DB_SAMPLE_TYPE_TENSION = "TENSI";
        private const string DB_SAMPLE_TYPE_CURRENT = "CURRE";
        /// <summary>
        /// Unlike the five-letter upper-case codes above, this code is the whole word in mixed
        /// case, and the reverse lookup matches only this exact casing.
        /// </summary>
        private const string DB_SAMPLE_TYPE_THICK = "Thickness";

        /// <summary>
        /// Convert the measure type enumeration to a DB string.
        /// </summary>
        /// <param name="value">Value to convert</param>
        /// <returns>The measure type db value</returns>
        public static string SampleTypeEnumToDb(DPMeasureType value) {
            switch (value) {
            case DPMeasureType.Temperature:
                return DB_SAMPLE_TYPE_TEMPERATURE;
            case DPMeasureType.Speed:
                return DB_SAMPLE_TYPE_SPEED;
            case DPMeasureType.Tension:
                return DB_SAMPLE_TYPE_TENSION;
            case DPMeasureType.Current:
                return DB_SAMPLE_TYPE_CURRENT;
            case DPMeasureType.Thickness:
                return DB_SAMPLE_TYPE_THICK;
            // Generic has no case of its own, so it reaches this branch along with any value
            // outside the named members.
            default:
                return DB_SAMPLE_TYPE_GENERIC;
            }
        }

        /// <summary>
        /// Convert DB value to measure type enumeration
        /// </summary>
        /// <param name="value">DB value to convert</param>
        /// <returns>Enumeration value</returns>
        public static DPMeasureType DbToSampleTypeEnum(object value) {
            // Matching is exact and case-sensitive, so "tempe" maps to Generic rather than
            // Temperature; a null value also matches no case and ends in Generic.
            switch (Convert.ToString(value)) {
            case DB_SAMPLE_TYPE_TEMPERATURE:
                return DPMeasureType.Temperature;
            case DB_SAMPLE_TYPE_SPEED:
                return DPMeasureType.Speed;
            case DB_SAMPLE_TYPE_TENSION:
                return DPMeasureType.Tension;
            case DB_SAMPLE_TYPE_CURRENT:
                return DPMeasureType.Current;
            case DB_SAMPLE_TYPE_THICK:
                return DPMeasureType.Thickness;
            default:
                return DPMeasureType.Generic;
            }
        }
    }
}
