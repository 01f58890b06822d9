/*
 * Maps between BundleStatus and its database code as a static helper, with New as the fallback in
 * both directions.
 */
namespace Evmelia.ObroBex.Entities.DataStore.ApplicationEnums
{
    /// <summary>
    /// Converte lo stato del bundle in un valore stringa e viceversa
    /// </summary>
    public static class BundleStatusEnum
    {

        #region String constants
        private const string DB_BUNDLE_STATUS_NEW = "NEW";
        private const string DB_BUNDLE_STATUS_PRINTED = "PRTD";
        private const string DB_BUNDLE_STATUS_DEL = "DEL";
        #endregion

        public static string BundleStatusEnumToDb(DataStore.ApplicationEnums.BundleStatus value)
        {
            switch (value)
            {
                case DataStore.ApplicationEnums.BundleStatus.Printed:
                    return DB_BUNDLE_STATUS_PRINTED;

                case DataStore.ApplicationEnums.BundleStatus.Deleted:
                    return DB_BUNDLE_STATUS_DEL;

                // New, and any value without its own case, is written as "NEW".
                default:
                    return DB_BUNDLE_STATUS_NEW;
            }
        }

        public static DataStore.ApplicationEnums.BundleStatus DbToBundleStatusEnum(object value)
        {
            // Only "PRTD" and "DEL" map to other states; "NEW", null and any unknown code read
            // back as New. A non-string argument such as DBNull.Value fails the cast with
            // InvalidCastException.
            switch ((string)value)
            {
                case DB_BUNDLE_STATUS_PRINTED:
                    return DataStore.ApplicationEnums.BundleStatus.Printed;
                case DB_BUNDLE_STATUS_DEL:
                    return DataStore.ApplicationEnums.BundleStatus.Deleted;
                default:
                    return DataStore.ApplicationEnums.BundleStatus.New;
            }
        }
    }
}
