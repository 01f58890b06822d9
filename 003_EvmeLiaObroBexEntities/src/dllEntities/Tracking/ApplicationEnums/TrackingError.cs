/*
 * Explicit tracking result codes. Undef is 0 and so the default, and Ok is 1. The remaining error
 * codes fall into groups: 2 to 8 plus 13, then 30 to 36, then 40 to 47, and finally single codes
 * from 50 to 100 in steps of ten.
 */
namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    /// <summary>
    /// gestione di possibili errori di tracking (identificativo richiesta,...)
    /// </summary>
    public enum TrackingError
    {
        Undef = 0,
        Ok = 1,
        ErrDupMsg = 2,
        ErrMissingData = 3,
        ErrValueData = 4,
        ErrTrkConfig = 5,
        ErrNotFoundData = 6,
        ErrRequestTimeout = 7,
        ErrCrcMismatch = 8,
        /// <summary>
        /// 13 stands alone: no member uses 9 to 12 or 14 to 29.
        /// </summary>
        ErrUnknown = 13,
        ErrMissReqCmd = 30,
        ErrMissReqId = 31,
        ErrMissBatch = 32,
        ErrMissHeat = 33,
        ErrMissOriginBatch = 34,
        ErrMissLength = 35,
        ErrMissIssue = 36,
        ErrValueReqCmd = 40,
        ErrNoLoadableBatch = 41,
        ErrUnknownBatch = 42,
        ErrDupConsBatch = 43,
        ErrDupConfBatch = 44,
        ErrNoConsBatch = 45,
        ErrConsBatchStatus = 46,
        ErrValueReqId = 47,
        ErrTrkCounterUndef = 50,
        ErrNotFoundHeat = 60,
        ErrOrdersQueueFull = 70,
        ErrTypeMessageUnknown = 80,
        ErrOrder1Empty = 90,
        ErrOrder2Empty = 100
    }
}
