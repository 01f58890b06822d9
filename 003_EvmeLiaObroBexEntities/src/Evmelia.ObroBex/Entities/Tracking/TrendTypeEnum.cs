/*
 * Holds two mappers between database values and application enums. TrendTypeEnum reads a trend
 * type code, accepting any object whose text is "1" or "3". TrackingErrorEnum wraps one
 * TrackingError value together with the text code stored in the database. It can be built from the
 * enum, from a stored code or from a raw integer, and its static converters turn each listed
 * member into its code and back. Unknown stored codes are kept as text but read as Undef, and
 * ToList gives one wrapper per enum member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Language;


namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    [DataContract(Namespace = "http://schemas.evmelia.example/TrendTypeEnum/")]

    public static class TrendTypeEnum
    {

        public static TrendType DBToTagTypeEnum(object value)
        {
            // Matching uses the text of the value, so the integer 3 and the string "3" both give
            // AverageValue, while "03" does not. A null value throws NullReferenceException on
            // ToString.
            switch (value.ToString())
            {
                case "1":
                    return TrendType.ActualValue;
                case "3":
                    return TrendType.AverageValue;
                // Any other text, including "2" or an empty string, falls back to ActualValue.
                default:
                    return TrendType.ActualValue;
            }

        }
    }

    public class TrackingErrorEnum
    {
        /// <summary>
        /// Each constant is one error code as stored in the database. TrkErrorToDb and DbToTrkError
        /// must list the same pairs: a code present only in the first is never read back, and a
        /// code present only in the second is never written.
        /// </summary>
        private const string DB_TRK_UNDEF = "UNDEF"; //Undef 
        private const string DB_TRK_OK = "OK";
        private const string DB_TRK_ERROR_DUP_MSG = "ERR_DUP_MSG"; //Error (duplicated message)
        private const string DB_TRK_ERROR_MISSING_DATA = "ERR_MISSING_DATA"; // Error (Missing data)
        private const string DB_TRK_ERROR_VALUE_DATA = "ERR_VALUE_DATA"; //Error (TagValue)
        private const string DB_TRK_ERROR_TRK_CONFIG = "ERR_TRK_CONFIG"; //Error (TrackingConfiguration)
        private const string DB_TRK_ERROR_NOT_FOUND_DATA = "ERR_NOT_FOUND_DATA"; //Error (Data not found)
        private const string DB_TRK_ERROR_REQUEST_TIMEOUT = "ERR_REQUEST_TIMEOUT"; //Error (Activation/Queue request timeout)
        private const string DB_TRK_ERROR_UNKNOWN = "ERR_UNKNOWN"; //Error (Generic error)


        private const string DB_TRK_ERROR_MISS_REQ_CMD = "ERR_MISS_REQ_CMD"; //Error missing request commad
        private const string DB_TRK_ERROR_MISS_REQ_ID = "ERR_MISS_REQ_ID"; //Error missing request id
        private const string DB_TRK_ERROR_MISS_BATCH = "ERR_MISS_BATCH"; //Error missing batch
        private const string DB_TRK_ERROR_MISS_HEAT = "ERR_MISS_HEAT"; //Error missing heat
        private const string DB_TRK_ERROR_MISS_ORIGIN_BATCH = "ERR_MISS_ORIGIN_BATCH"; //Error missing original batch
        private const string DB_TRK_ERROR_MISS_LENGTH = "ERR_MISS_LENGTH"; //Error missing length
        private const string DB_TRK_ERROR_MISS_ISSUE = "ERR_MISS_ISSUE"; //Error missing issue

        private const string DB_TRK_ERROR_VALUE_REQ_CMD = "ERR_VALUE_REQ_CMD";//Error bad or not expected Request command
        private const string DB_TRK_ERROR_NO_LOADABLE_BATCH = "ERR_NO_LOADABLE_BATCH"; //There is not loadable batch 
        private const string DB_TRK_ERROR_UNKNOWN_BATCH = "ERR_UNKNOWN_BATCH";//Error (Unknown batch)
        private const string DB_TRK_ERROR_DUP_CONS_BATCH = "ERR_DUP_CONS_BATCH";//Error (duplicated consumation batch)
        private const string DB_TRK_ERROR_DUP_CONF_BATCH = "ERR_DUP_CONF_BATCH";//Error (duplicated confirm batch)
        private const string DB_TRK_ERROR_NO_CONS_BATCH = "ERR_NO_CONS_BATCH";//Error (there is not a consumation batch)
        private const string DB_TRK_ERROR_CONS_BATCH_STATUS = "ERR_CONS_BATCH_STATUS"; //Error: the consumation batches have another status
        private const string DB_TRK_ERROR_COUNTER_UNDEF = "ERR_TRK_COUNTER_UNDEF"; //Error: tracking couter undefined
        private const string DB_TRK_ERROR_NOT_FOUND_HEAT = "ERR_NOT_FOUND_HEAT"; // Errore in approntamento la colata non è stata trovata
        private const string DB_TRK_ERROR_ORDERS_QUEUE_FULL = "ERR_ORDERS_QUEUE_FULL";//the order queue is full
        /// <summary>
        /// The text keeps the triple S of "MESSSAGE", so stored values must match it exactly as
        /// written.
        /// </summary>
        private const string DB_TRK_ERROR_TYPE_MESSSAGE_UNKNOWN = "ERR_TYPE_MESSSAGE_UNKNOWN";//message request type not expected

        private const string DB_TRK_ERROR_ORDER1_EMPTY = "ERR_ORDER1_EMPTY";//before the end of the space-travel the first order is empty
        private const string DB_TRK_ERROR_ORDER2_EMPTY = "ERR_ORDER2_EMPTY";//befor the end of the space-travel the second order is empty

        /// <summary>
        /// Set by every constructor. It falls back to Undef when the stored code or the raw integer
        /// is not recognised.
        /// </summary>
        private TrackingError _value;
        /// <summary>
        /// Holds the code given to the constructor or derived from the enum. The string constructor
        /// keeps the original text even when it matched no code.
        /// </summary>
        private string _dbText;
        public TrackingError Value
        {
            get { return _value; }
        }
        public string DbText
        {
            get { return _dbText; }
        }

        public string LocalText
        {
            get {  
                // The translation key is "MillStation." plus the member name, for example
                // "MillStation.ErrDupMsg" for ErrDupMsg.
                return  Evmelia.ObroBex.Entities.Language.QuickTranslator.Translate("MillStation." + _value.ToString());
            }
        }

        /// <summary>
        /// DbText comes from TrkErrorToDb, so a value with no listed code gets an empty DbText.
        /// </summary>
        public TrackingErrorEnum(TrackingError value)
        {
            _value = value;
            _dbText = TrkErrorToDb(value);
        }

        /// <summary>
        /// The stored text is kept as given, and the enum value is resolved from it. For example,
        /// "ERR_DUP_MSG" gives ErrDupMsg, while "ERR_FOO" or null keeps that text and reads as
        /// Undef.
        /// </summary>
        public TrackingErrorEnum(string dbText)
        {
            _dbText = dbText;
            // The ?? applies only when DbToTrkError returns null. Unknown text therefore becomes
            // Undef here, while "UNDEF" reaches Undef through the switch itself.
            _value = DbToTrkError(dbText) ?? TrackingError.Undef;
        }

        public TrackingErrorEnum(int rawVal)
        {
            // Enum.IsDefined accepts only a number equal to a declared member. Any other number,
            // including a combination of members, becomes Undef instead of an undeclared enum
            // value.
            if (Enum.IsDefined(typeof(TrackingError), rawVal))
            {
                _value = (TrackingError)rawVal;
            }
            else
            {
                _value = TrackingError.Undef;
            }

        }

        /// <summary>
        /// String formatting and concatenation of the wrapper produce the translated text rather
        /// than the member name.
        /// </summary>
        public override string ToString()
        {
            return LocalText;
        }

        public static string TrkErrorToDb(TrackingError value)
        {
            // The code is built into ret and returned once at the end. The default branch leaves
            // an empty string for any value outside the listed members, such as an undefined
            // number cast to TrackingError.
            string ret = string.Empty;

            switch (value)
            {

                case TrackingError.Undef:
                    ret = DB_TRK_UNDEF;
                    break;
                case TrackingError.Ok:
                    ret = DB_TRK_OK;
                    break;
                case TrackingError.ErrDupMsg:
                    ret = DB_TRK_ERROR_DUP_MSG;
                    break;
                case TrackingError.ErrMissingData:
                    ret = DB_TRK_ERROR_MISSING_DATA;
                    break;
                case TrackingError.ErrValueData:
                    ret = DB_TRK_ERROR_VALUE_DATA;
                    break;
                case TrackingError.ErrTrkConfig:
                    ret = DB_TRK_ERROR_TRK_CONFIG;
                    break;
                case TrackingError.ErrNotFoundData:
                    ret = DB_TRK_ERROR_NOT_FOUND_DATA;
                    break;
                case TrackingError.ErrRequestTimeout:
                    ret = DB_TRK_ERROR_REQUEST_TIMEOUT;
                    break;
                case TrackingError.ErrUnknown:
                    ret = DB_TRK_ERROR_UNKNOWN;
                    break;
                case TrackingError.ErrMissReqCmd:
                    ret = DB_TRK_ERROR_MISS_REQ_CMD;
                    break;
                case TrackingError.ErrMissReqId:
                    ret = DB_TRK_ERROR_MISS_REQ_ID;
                    break;
                case TrackingError.ErrMissBatch:
                    ret = DB_TRK_ERROR_MISS_BATCH;
                    break;
                case TrackingError.ErrMissHeat:
                    ret = DB_TRK_ERROR_MISS_HEAT;
                    break;
                case TrackingError.ErrMissOriginBatch:
                    ret = DB_TRK_ERROR_MISS_ORIGIN_BATCH;
                    break;
                case TrackingError.ErrMissLength:
                    ret = DB_TRK_ERROR_MISS_LENGTH;
                    break;
                case TrackingError.ErrMissIssue:
                    ret = DB_TRK_ERROR_MISS_ISSUE;
                    break;
                case TrackingError.ErrValueReqCmd:
                    ret = DB_TRK_ERROR_VALUE_REQ_CMD;
                    break;
                case TrackingError.ErrNoLoadableBatch:
                    ret = DB_TRK_ERROR_NO_LOADABLE_BATCH;
                    break;
                case TrackingError.ErrUnknownBatch:
                    ret = DB_TRK_ERROR_UNKNOWN_BATCH;
                    break;
                case TrackingError.ErrDupConsBatch:
                    ret = DB_TRK_ERROR_DUP_CONS_BATCH;
                    break;
                case TrackingError.ErrDupConfBatch:
                    ret = DB_TRK_ERROR_DUP_CONF_BATCH;
                    break;
                case TrackingError.ErrNoConsBatch:
                    ret = DB_TRK_ERROR_NO_CONS_BATCH;
                    break;
                case TrackingError.ErrConsBatchStatus:
                    ret = DB_TRK_ERROR_CONS_BATCH_STATUS;
                    break;
                // The stored text for this member is "ERR_TRK_COUNTER_UNDEF", with an extra TRK
                // segment that the constant name does not have.
                case TrackingError.ErrTrkCounterUndef:
                    ret = DB_TRK_ERROR_COUNTER_UNDEF;
                    break;
                case TrackingError.ErrNotFoundHeat:
                    ret = DB_TRK_ERROR_NOT_FOUND_HEAT;
                    break;
                case TrackingError.ErrOrdersQueueFull:
                    ret = DB_TRK_ERROR_ORDERS_QUEUE_FULL;
                    break;
                case TrackingError.ErrTypeMessageUnknown:
                    ret = DB_TRK_ERROR_TYPE_MESSSAGE_UNKNOWN;
                    break;
                case TrackingError.ErrOrder1Empty:
                    ret = DB_TRK_ERROR_ORDER1_EMPTY;
                    break;
                case TrackingError.ErrOrder2Empty:
                    ret = DB_TRK_ERROR_ORDER2_EMPTY;
                    break;
                // An empty string is not a known code. DbToTrkError turns it into null, and the
                // string constructor turns it into Undef.
                default:
                    ret = string.Empty;
                    break;
            }

            return ret;

        }

        /// <summary>
        /// Returns null rather than a member when the text is unknown, so the caller chooses the
        /// fallback; the string constructor uses Undef. Matching is ordinal and case-sensitive, so
        /// "err_dup_msg" gives null.
        /// </summary>
        public static TrackingError? DbToTrkError(string dbText)
        {
            TrackingError? ret = null;

            // A null dbText matches no case label and goes to the default branch, returning null.
            switch (dbText)
            {
                case DB_TRK_UNDEF:
                    ret = TrackingError.Undef;
                    break;
                case DB_TRK_OK:
                    ret = TrackingError.Ok;
                    break;

                case DB_TRK_ERROR_DUP_MSG:
                    ret = TrackingError.ErrDupMsg;
                    break;
                case DB_TRK_ERROR_MISSING_DATA:
                    ret = TrackingError.ErrMissingData;
                    break;
                case DB_TRK_ERROR_VALUE_DATA:
                    ret = TrackingError.ErrValueData;
                    break;
                case DB_TRK_ERROR_TRK_CONFIG:
                    ret = TrackingError.ErrTrkConfig;
                    break;
                case DB_TRK_ERROR_NOT_FOUND_DATA:
                    ret = TrackingError.ErrNotFoundData;
                    break;
                case DB_TRK_ERROR_REQUEST_TIMEOUT:
                    ret = TrackingError.ErrRequestTimeout;
                    break;
                case DB_TRK_ERROR_UNKNOWN:
                    ret = TrackingError.ErrUnknown;
                    break;
                case DB_TRK_ERROR_MISS_REQ_CMD:
                    ret = TrackingError.ErrMissReqCmd;
                    break;
                case DB_TRK_ERROR_MISS_REQ_ID:
                    ret = TrackingError.ErrMissReqId;
                    break;
                case DB_TRK_ERROR_MISS_BATCH:
                    ret = TrackingError.ErrMissBatch;
                    break;
                case DB_TRK_ERROR_MISS_HEAT:
                    ret = TrackingError.ErrMissHeat;
                    break;
                case DB_TRK_ERROR_MISS_ORIGIN_BATCH:
                    ret = TrackingError.ErrMissOriginBatch;
                    break;
                case DB_TRK_ERROR_MISS_LENGTH:
                    ret = TrackingError.ErrMissLength;
                    break;
                case DB_TRK_ERROR_MISS_ISSUE:
                    ret = TrackingError.ErrMissIssue;
                    break;
                case DB_TRK_ERROR_VALUE_REQ_CMD:
                    ret = TrackingError.ErrValueReqCmd;
                    break;
                case DB_TRK_ERROR_NO_LOADABLE_BATCH:
                    ret = TrackingError.ErrNoLoadableBatch;
                    break;
                case DB_TRK_ERROR_UNKNOWN_BATCH:
                    ret = TrackingError.ErrUnknownBatch;
                    break;
                case DB_TRK_ERROR_DUP_CONS_BATCH:
                    ret = TrackingError.ErrDupConsBatch;
                    break;
                case DB_TRK_ERROR_DUP_CONF_BATCH:
                    ret = TrackingError.ErrDupConfBatch;
                    break;
                case DB_TRK_ERROR_NO_CONS_BATCH:
                    ret = TrackingError.ErrNoConsBatch;
                    break;
                case DB_TRK_ERROR_CONS_BATCH_STATUS:
                    ret = TrackingError.ErrConsBatchStatus;
                    break;
                case DB_TRK_ERROR_COUNTER_UNDEF:
                    ret = TrackingError.ErrTrkCounterUndef;
                    break;
                case DB_TRK_ERROR_NOT_FOUND_HEAT:
                    ret = TrackingError.ErrNotFoundHeat;
                    break;
                case DB_TRK_ERROR_ORDERS_QUEUE_FULL:
                    ret = TrackingError.ErrOrdersQueueFull;
                    break;
                case DB_TRK_ERROR_TYPE_MESSSAGE_UNKNOWN:
                    ret = TrackingError.ErrTypeMessageUnknown;
                    break;
                case DB_TRK_ERROR_ORDER1_EMPTY:
                    ret = TrackingError.ErrOrder1Empty;
                    break;
                case DB_TRK_ERROR_ORDER2_EMPTY:
                    ret = TrackingError.ErrOrder2Empty;
                    break;
                // Any text not listed returns null, including the empty string that TrkErrorToDb
                // writes for unlisted members.
                default:
                    ret = null;
                    break;
            }
            return ret;
        }


        /// <summary>
        /// Builds one wrapper per member, in the order Enum.GetValues returns them. Each wrapper
        /// gets its code from TrkErrorToDb through the enum constructor.
        /// </summary>
        public static IList<TrackingErrorEnum> ToList()
        {
            IList<TrackingErrorEnum> values = new List<TrackingErrorEnum>();
            foreach (TrackingError v in Enum.GetValues(typeof(TrackingError)))
            {
                values.Add(new TrackingErrorEnum(v));
            }
            return values;

        }
    }
}
