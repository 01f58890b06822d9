/*
 * Converts SyncDirection values to the text codes stored in the database and back. Only the two
 * real directions have codes of their own. Everything else is written as "NONE", and any
 * unrecognised text is read as None.
 */
namespace Evmelia.ObroBex.Entities.Sync.ApplicationEnums
{
    public class SyncDirectionEnum
    {
        private const string DB_SYNC_DIRECTION_NONE = "NONE";
        private const string DB_SYNC_DIRECTION_TO_OBROBEXNET = "TO_OBROBEXNET";
        private const string DB_SYNC_DIRECTION_TO_OBROBEXOLD = "TO_OBROBEXOLD";
        public static string SyncDirectionEnumToDb(SyncDirection value)
        {
            switch (value)
            {
                case SyncDirection.ToObrobexNet:
                    return DB_SYNC_DIRECTION_TO_OBROBEXNET;
                
                case SyncDirection.ToObrobexOld:
                    return DB_SYNC_DIRECTION_TO_OBROBEXOLD;
                
                default:
                    return DB_SYNC_DIRECTION_NONE;
            }
        }
        /// <summary>
        /// Matching is exact and case-sensitive on the cast string. A null value falls through to
        /// None, while a non-string value such as DBNull throws InvalidCastException at the cast.
        /// </summary>
        public static SyncDirection DbToSyncDirectionEnum(object value)
        {
            switch ((string)value)
            {
                case DB_SYNC_DIRECTION_TO_OBROBEXNET:
                    return SyncDirection.ToObrobexNet;
                
                case DB_SYNC_DIRECTION_TO_OBROBEXOLD:
                    return SyncDirection.ToObrobexOld;
                
                default:
                    return SyncDirection.None;
            }
        }
    }
}
