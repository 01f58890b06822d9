/*
 * Wraps a LabSampleType with its localized text and the database code it maps to, converting both
 * ways between the enum and the strings HEAT and BATCH. Batch is the fallback in each direction.
 * ToList builds one wrapper per enum value, and the constant classes below hold TolleranceType and
 * ValidatorType strings.
 */
using Evmelia.ObroBex.Entities.Language;
using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums
{
    /// <summary>
    /// Rappresenta il Tipo di LabSample
    /// </summary>
    public class LabSampleTypeEnum
    {
        private const string DB_LABSAMPLE_HEAT = "HEAT";
        private const string DB_LABSAMPLE_BATCH = "BATCH";

        private string _dbText;

        private LabSampleType _value;
        public LabSampleTypeEnum(LabSampleType value)
        {
            _value = value;
            _dbText = LabSampleTypeEnumToDb(value);
        }

        public LabSampleType Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string LocalText
        {
            get
            {
                return
                QuickTranslator.Translate(_value.ToString());
            }
        }
        /// <summary>
        /// Recomputed from the current Value on each read, so it follows changes made through the
        /// Value setter.
        /// </summary>
        public string DbText
        {
            get
            {
                return
                LabSampleTypeEnumToDb(Value);
            }
        }

        /// <summary>
        /// Restituisce il testo DB del tipo del LabSample
        /// </summary>
        public static string LabSampleTypeEnumToDb(LabSampleType value)
        {
            switch (value)
            {
                case LabSampleType.Batch:
                    return DB_LABSAMPLE_BATCH;
                case LabSampleType.Heat:
                    return DB_LABSAMPLE_HEAT;
            }

            // Reached only by a value that matches neither case, which maps to the batch code.
            return DB_LABSAMPLE_BATCH;
        }

        /// <summary>
        /// value must be a string or null: any other type throws InvalidCastException at the cast,
        /// and null or an unknown code yields Batch.
        /// </summary>
        public static LabSampleType DbLabSampleTypeToEnum(object value)
        {
            switch ((string)value)
            {
                case DB_LABSAMPLE_BATCH:
                    return LabSampleType.Batch;
                case DB_LABSAMPLE_HEAT:
                    return LabSampleType.Heat;
                default:
                    return LabSampleType.Batch;
            }
        }

        public override string ToString()
        {
            return LocalText;
        }

        public static IList<LabSampleTypeEnum> ToList()
        {
            IList<LabSampleTypeEnum> list = new List<LabSampleTypeEnum>();
            // The order follows Enum.GetValues, which sorts by the underlying numeric value.
            foreach (LabSampleType t in Enum.GetValues(typeof(LabSampleType))) list.Add(new LabSampleTypeEnum(t));
            return list;
        }
    }

    public class TolleranceType
    {
        public const string PERCENT = "%";
        public const string MM = "mm";
        public const string KG = "Kg";
    }

    public class ValidatorType
    {
        public const string WTV = "WTV";
        public const string SV = "SV";
        public const string CRS = "CRS";
        public const string FV = "";
    }

}
