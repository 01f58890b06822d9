/*
 * Converts queue status values between the TrackingQueueStatus enum and the short codes stored in
 * the database, and provides a translated display text. A wrapper instance holds one status.
 * DbText and LocalText are computed from that status on every read, so changing Value through the
 * setter changes both. The two static methods are inverses for the five listed codes. When the
 * input is not recognised, each one falls back to the error status or to the error code.
 */
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    public class TrackingQueueEnum
    {
        /// <summary>
        /// These are the database codes. Whenever one is added or changed, both static converters
        /// must be updated to keep the same pairs.
        /// </summary>
        private const string DB_TRKQUEUE_STATUS_NEW = "NEW";
        private const string DB_TRKQUEUE_STATUS_INPROCESS = "INPR";
        private const string DB_TRKQUEUE_STATUS_OK = "OK";
        private const string DB_TRKQUEUE_STATUS_ERROR = "ERR";
        private const string DB_TRKQUEUE_STATUS_CANCELED = "CANC";

        private TrackingQueueStatus _value;

        public TrackingQueueEnum(TrackingQueueStatus value)
        {
            _value = value;
        }

        public TrackingQueueStatus Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public string LocalText
        {
            get
            {
                // The translation key is the prefix plus the enum member name, for example
                // "InventoryStatus.Ok" for TrackingQueueStatus.Ok.
                return Evmelia.ObroBex.Entities.Language.QuickTranslator.Translate("InventoryStatus." + _value.ToString());
            }
        }

        public string DbText
        {
            get { return TrackingQueueStatusToDb(Value); }
        }

        public static string TrackingQueueStatusToDb(TrackingQueueStatus value)
        {

            switch (value)
            {
                case TrackingQueueStatus.Error:
                    return DB_TRKQUEUE_STATUS_ERROR;

                case TrackingQueueStatus.InProcess:
                    return DB_TRKQUEUE_STATUS_INPROCESS;

                case TrackingQueueStatus.New:
                    return DB_TRKQUEUE_STATUS_NEW;

                case TrackingQueueStatus.Ok:
                    return DB_TRKQUEUE_STATUS_OK;
                
                case TrackingQueueStatus.Canceled:
                    return DB_TRKQUEUE_STATUS_CANCELED;
               
            }
            // This line is reached only for a value outside the five cases, such as an undefined
            // number cast to the enum; such a value is stored as "ERR".
            return DB_TRKQUEUE_STATUS_ERROR;
            
        }

        public static TrackingQueueStatus DbTrackingQueueStatusToEnum(object value)
        {
            // Matching is exact and case-sensitive, so "ok" or " OK" is not recognised and returns
            // Error. A null value matches no case and also returns Error. A non-string object
            // makes the cast throw InvalidCastException.
            switch ((string)value)
            {
                case DB_TRKQUEUE_STATUS_ERROR:
                    return TrackingQueueStatus.Error;
                    
                case DB_TRKQUEUE_STATUS_INPROCESS:
                    return TrackingQueueStatus.InProcess;
                    
                case DB_TRKQUEUE_STATUS_NEW:
                    return TrackingQueueStatus.New;

                case DB_TRKQUEUE_STATUS_OK:
                    return TrackingQueueStatus.Ok;
                    
                case DB_TRKQUEUE_STATUS_CANCELED:
                    return TrackingQueueStatus.Canceled;

            }
            return TrackingQueueStatus.Error;
            
        }

        public override string ToString()
        {
            return LocalText;
        }
    }
}
