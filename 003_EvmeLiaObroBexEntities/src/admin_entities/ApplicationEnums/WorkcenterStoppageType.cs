/*
 * Defines the six workcenter stoppage kinds and converts them to and from three-letter database
 * codes. Both directions fall back to Manual and "MAN", so unknown input is read or written as a
 * manual stoppage.
 */
using System;

namespace Evmelia.ObroBex.Entities.Admin.ApplicationEnums
{
    /// <summary>
    /// Explicit values 0–5 keep the numbers fixed whatever the member order. Manual is 0, so it is
    /// also the value of an uninitialised field.
    /// </summary>
    public enum WorkcenterStoppageType : int
    {
        Manual = 0,
        Tracking = 1,
        ManualMantineance = 2,
        TrackingMantineance = 3,
        ManualMantineanceCall = 4,
        TrackingMantineanceCall = 5
    }

    public static class WorkcenterStoppageTypeEnum
    {
        /// <summary>
        /// Each code starts with MA or TR for the manual or tracking side; a third letter of M
        /// marks maintenance and C marks call, e.g. TrackingMantineanceCall → "TRC".
        /// </summary>
        private const string DB_WRK_STP_TYPE_MANUAL = "MAN";
        private const string DB_WRK_STP_TYPE_TRACKING = "TRK";
        private const string DB_WRK_STP_TYPE_TRACKING_M = "TRM";
        private const string DB_WRK_STP_TYPE_MANUAL_M = "MAM";
        private const string DB_WRK_STP_TYPE_TRACKING_C = "TRC";
        private const string DB_WRK_STP_TYPE_MANUAL_C = "MAC";

        /// <summary>
        /// Unnamed values such as (WorkcenterStoppageType)9 reach the default and are written as
        /// "MAN".
        /// </summary>
        public static string WorkcenterStoppageTypeEnumToDb(WorkcenterStoppageType value)
        {
            switch (value)
            {
                case WorkcenterStoppageType.Tracking:
                    return DB_WRK_STP_TYPE_TRACKING;
                case WorkcenterStoppageType.Manual:
                    return DB_WRK_STP_TYPE_MANUAL;
                case WorkcenterStoppageType.ManualMantineance:
                    return DB_WRK_STP_TYPE_MANUAL_M;
                case WorkcenterStoppageType.TrackingMantineance:
                    return DB_WRK_STP_TYPE_TRACKING_M;
                case WorkcenterStoppageType.TrackingMantineanceCall:
                    return DB_WRK_STP_TYPE_TRACKING_C;
                case WorkcenterStoppageType.ManualMantineanceCall:
                    return DB_WRK_STP_TYPE_MANUAL_C;
                default:
                    return DB_WRK_STP_TYPE_MANUAL;
            }
        }

        /// <summary>
        /// Uses Convert.ToString, so null or DBNull.Value become an empty string and map to Manual.
        /// Matching is exact and case-sensitive, so "trk" also yields Manual.
        /// </summary>
        public static WorkcenterStoppageType DbToWorkcenterStoppageTypeEnum(object value)
        {
            switch (Convert.ToString(value))
            {
                case DB_WRK_STP_TYPE_TRACKING:
                    return WorkcenterStoppageType.Tracking;
                case DB_WRK_STP_TYPE_TRACKING_M:
                    return WorkcenterStoppageType.TrackingMantineance;
                case DB_WRK_STP_TYPE_MANUAL:
                    return WorkcenterStoppageType.Manual;
                case DB_WRK_STP_TYPE_MANUAL_M:
                    return WorkcenterStoppageType.ManualMantineance;
                case DB_WRK_STP_TYPE_MANUAL_C:
                    return WorkcenterStoppageType.ManualMantineanceCall;
                case DB_WRK_STP_TYPE_TRACKING_C:
                    return WorkcenterStoppageType.TrackingMantineanceCall;
                default:
                    return WorkcenterStoppageType.Manual;
            }
        }
    }
}
