/*
 * Converts BatchCoupling ratios to the short codes kept in the database, such as "1:2" or "WEI",
 * and converts them back. Two static switches share the code constants. In both directions the 1:1
 * ratio is also the fallback, so unknown input on either side becomes "1:1" or r1_1.
 */
namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public static class BatchCouplingEnum
    {
        #region Costanti Database

        private const string DB_COUPLING_1_2 = "1:2";
        private const string DB_COUPLING_1_3 = "1:3";
        private const string DB_COUPLING_2_1 = "2:1";
        private const string DB_COUPLING_3_1 = "3:1";
        private const string DB_COUPLING_1_1 = "1:1";
        private const string DB_COUPLING_WEIGHT = "WEI";

        #endregion

        public static string BatchCouplingEnumToDb(BatchCoupling value)
        {
            switch (value)
            {
                case BatchCoupling.r1_2:
                    return DB_COUPLING_1_2;
                case BatchCoupling.r1_3:
                    return DB_COUPLING_1_3;
                case BatchCoupling.r2_1:
                    return DB_COUPLING_2_1;
                case BatchCoupling.r3_1:
                    return DB_COUPLING_3_1;
                case BatchCoupling.rWeight:
                    return DB_COUPLING_WEIGHT;
                // The default label shares the r1_1 body, so any value without its own case is
                // stored as "1:1".
                default:
                case BatchCoupling.r1_1:
                    return DB_COUPLING_1_1;
            }
        }

        public static BatchCoupling DbToBatchCouplingEnum(object value)
        {
            // Null matches no case and yields r1_1, while a non-string object makes the cast
            // throw. An unlisted code such as "2:3" also reads back as r1_1.
            switch ((string)value)
            {
                case DB_COUPLING_1_2:
                    return BatchCoupling.r1_2;
                case DB_COUPLING_1_3:
                    return BatchCoupling.r1_3;
                case DB_COUPLING_2_1:
                    return BatchCoupling.r2_1;
                case DB_COUPLING_3_1:
                    return BatchCoupling.r3_1;
                case DB_COUPLING_WEIGHT:
                    return BatchCoupling.rWeight;
                default:
                case DB_COUPLING_1_1:
                    return BatchCoupling.r1_1;
            }
        }
    }
}
