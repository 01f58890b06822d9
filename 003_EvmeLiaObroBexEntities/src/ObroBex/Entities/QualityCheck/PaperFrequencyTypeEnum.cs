/*
 * Converts between PaperFrequencyType values and the short strings stored for them. Both
 * directions use one set of private constants, so the two mappings agree. Any enum value without
 * its own case is written as OTHER, and any unknown string is read back as Other, so Other
 * round-trips and unknown string codes never throw.
 */
namespace Evmelia.ObroBex.Entities.QualityCheck
{
    /// <summary>
    /// Frequenza di campionamento (carta)
    /// </summary>
    public static class PaperFrequencyTypeEnum
    {
        /// <summary>
        /// Both methods compare against and produce these codes; renaming one changes how values
        /// already stored are read back.
        /// </summary>
        private const string DB_FREQ_TYPE_DAY       = "DAY";
        private const string DB_FREQ_TYPE_WEEK      = "WEEK";
        private const string DB_FREQ_TYPE_MONTH     = "MONTH";
        private const string DB_FREQ_TYPE_BATCH     = "BATCH";
        private const string DB_FREQ_TYPE_PO        = "PO";
        private const string DB_FREQ_TYPE_SHIFT     = "SHIFT";
        private const string DB_FREQ_TYPE_OTHER     = "OTHER";
        private const string DB_FREQ_TYPE_HOUR      = "HOUR";

        public static string PaperFrequencyTypeEnumToDb(PaperFrequencyType value)
        {
            string retTypeDb = string.Empty;

            switch (value)
            {
                case PaperFrequencyType.Day:
                    retTypeDb = DB_FREQ_TYPE_DAY;
                    break;

                case PaperFrequencyType.Week:
                    retTypeDb = DB_FREQ_TYPE_WEEK;
                    break;

                case PaperFrequencyType.Month:
                    retTypeDb = DB_FREQ_TYPE_MONTH;
                    break;

                case PaperFrequencyType.Batch:
                    retTypeDb = DB_FREQ_TYPE_BATCH;
                    break;

                case PaperFrequencyType.ProductionOrder:
                    retTypeDb = DB_FREQ_TYPE_PO;
                    break;

                case PaperFrequencyType.Shift:
                    retTypeDb = DB_FREQ_TYPE_SHIFT;
                    break;

                case PaperFrequencyType.Hour:
                    retTypeDb = DB_FREQ_TYPE_HOUR;
                    break;

                // Other and any value outside the listed cases end up here; for example,
                // PaperFrequencyType.Other becomes OTHER.
                default:
                    retTypeDb = DB_FREQ_TYPE_OTHER;
                    break;
            }
            
            return retTypeDb;
        }

        public static PaperFrequencyType DbToPaperFrequencyTypeEnum(object value)
        {
            PaperFrequencyType retType = PaperFrequencyType.Other;

            // The cast accepts a string or null. Null matches no case and returns Other, while a
            // non-string object such as DBNull.Value throws InvalidCastException. Matching is
            // exact and case-sensitive, so day, or DAY with a trailing space, returns Other.
            switch ((string)value)
            {
                case DB_FREQ_TYPE_DAY:
                    retType = PaperFrequencyType.Day;
                    break;

                case DB_FREQ_TYPE_WEEK:
                    retType = PaperFrequencyType.Week;
                    break;

                case DB_FREQ_TYPE_MONTH:
                    retType = PaperFrequencyType.Month;
                    break;

                case DB_FREQ_TYPE_BATCH:
                    retType = PaperFrequencyType.Batch;
                    break;

                case DB_FREQ_TYPE_PO:
                    retType = PaperFrequencyType.ProductionOrder;
                    break;

                case DB_FREQ_TYPE_SHIFT:
                    retType = PaperFrequencyType.Shift;
                    break;

                case DB_FREQ_TYPE_HOUR:
                    retType = PaperFrequencyType.Hour;
                    break;

                default:
                    retType = PaperFrequencyType.Other;
                    break;
            }
            return retType;
        }
    }
}
