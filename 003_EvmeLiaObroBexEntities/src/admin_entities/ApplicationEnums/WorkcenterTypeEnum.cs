/*
 * Converts WorkcenterType members to and from short database codes. Other is the fallback in both
 * directions, so it needs no case of its own in either switch.
 */
namespace Evmelia.ObroBex.Entities.Admin.ApplicationEnums
{
    public static class WorkcenterTypeEnum
    {
        private const string DB_WRK_TYPE_ENTRY = "ENTRY";
        private const string DB_WRK_TYPE_OTHER = "OTHER";
        private const string DB_WRK_TYPE_QUARANTINE = "QRTN";
        private const string DB_WRK_TYPE_SHIPMENT = "SHIP";
        private const string DB_WRK_TYPE_WAREHOUSE = "WRHS";
        private const string DB_WRK_TYPE_LABORATORY = "LABOR";


        /// <summary>
        /// Other, and any unnamed value such as (WorkcenterType)9, reach the default and are
        /// written as "OTHER".
        /// </summary>
        public static string WorkcenterTypeEnumToDb(WorkcenterType value)
        {
            switch (value)
            {

                case WorkcenterType.Entry:
                    return DB_WRK_TYPE_ENTRY;
                case WorkcenterType.Quarantine:
                    return DB_WRK_TYPE_QUARANTINE;
                case WorkcenterType.Shipment:
                    return DB_WRK_TYPE_SHIPMENT;
                case WorkcenterType.Warehouse:
                    return DB_WRK_TYPE_WAREHOUSE;
                case WorkcenterType.Laboratory:
                    return DB_WRK_TYPE_LABORATORY;

                default:
                    return DB_WRK_TYPE_OTHER;
            }
        }

        /// <summary>
        /// Casts rather than converts. Null reaches the default and gives Other, and a non-string
        /// object such as DBNull.Value throws InvalidCastException. Any unmatched or differently
        /// cased text, e.g. "qrtn", gives Other.
        /// </summary>
        public static WorkcenterType DbToWorkcenterTypeEnum(object value)
        {

            switch ((string)value)
            {
                case DB_WRK_TYPE_ENTRY:
                    return WorkcenterType.Entry;
                case DB_WRK_TYPE_QUARANTINE:
                    return WorkcenterType.Quarantine;
                case DB_WRK_TYPE_SHIPMENT:
                    return WorkcenterType.Shipment;
                case DB_WRK_TYPE_WAREHOUSE:
                    return WorkcenterType.Warehouse;
                case DB_WRK_TYPE_LABORATORY:
                    return WorkcenterType.Laboratory;

                default:
                    return WorkcenterType.Other;
            }
        }
    }
}
