/*
 * Maps WcTableDataStore members to the upper-case codes stored in the database and back, with None
 * and "NONE" as the fallback in both directions.
 */
namespace Evmelia.ObroBex.Entities.Admin.ApplicationEnums
{
    public static class WcTableDataStoreTypeEnum
    {
        private const string DB_WRK_NO_TABLE = "NONE";
        private const string DB_WRK_MILL_TABLE = "MILLTABLE";
        private const string DB_WRK_MASTER_DETAILS_TABLE = "MASTERDETAILSTABLE";
        /// <summary>
        /// The code for HaddeTable is "HADDESTABLE", not the member name upper-cased. Both switches
        /// use this constant, so round trips still match.
        /// </summary>
        private const string DB_WRK_HADDE_TABLE = "HADDESTABLE";
        private const string DB_WRK_PIVOT = "PIVOT";

        /// <summary>
        /// Unnamed values, e.g. (WcTableDataStore)7, fall to the default and are written as "NONE".
        /// </summary>
        public static string WorkcenterTypeEnumToDb(WcTableDataStore value)
        {
            switch (value)
            {

                case WcTableDataStore.None:
                    return DB_WRK_NO_TABLE;
                case WcTableDataStore.MillTable:
                    return DB_WRK_MILL_TABLE;
                case WcTableDataStore.MasterDetailsTable:
                    return DB_WRK_MASTER_DETAILS_TABLE;
                case WcTableDataStore.HaddeTable:
                    return DB_WRK_HADDE_TABLE;
                case WcTableDataStore.Pivot:
                    return DB_WRK_PIVOT;

                default:
                    return DB_WRK_NO_TABLE;
            }
        }

        /// <summary>
        /// The value is cast, not converted. A null reference reaches the default and gives None,
        /// while a non-string object such as DBNull.Value throws InvalidCastException. Matching is
        /// exact and case-sensitive, so any other text also gives None.
        /// </summary>
        public static WcTableDataStore DbToWorkcenterTypeEnum(object value)
        {

            switch ((string)value)
            {
                case DB_WRK_NO_TABLE:
                    return WcTableDataStore.None;
                case DB_WRK_MILL_TABLE:
                    return WcTableDataStore.MillTable;
                case DB_WRK_MASTER_DETAILS_TABLE:
                    return WcTableDataStore.MasterDetailsTable;
                case DB_WRK_HADDE_TABLE:
                    return WcTableDataStore.HaddeTable;
                case DB_WRK_PIVOT:
                    return WcTableDataStore.Pivot;
                default:
                    return WcTableDataStore.None;
            }
        }
    }
}
