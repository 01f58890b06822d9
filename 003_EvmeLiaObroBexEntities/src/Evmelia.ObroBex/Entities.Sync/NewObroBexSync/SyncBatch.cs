/*
 * Wraps a ConfirmBatch so it can be matched against an old-side SyncBatch record through
 * ISyncComparable. The wrapped object supplies the matching key, which is the batch code, and the
 * timestamp, which is the batch end. DoCompare checks eight fields one by one against the old
 * record and adds a line to the message for each mismatch. The old-side SyncBatch forwards its own
 * DoCompare here with itself as the argument, so both directions of the comparison run this single
 * field check.
 */
using System;
using Evmelia.ObroBex.Entities.Sync.Common;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;

namespace Evmelia.ObroBex.Entities.Sync.NewObroBexSync
{
    public class SyncBatch : BaseEntity, ISyncComparable
    {
        /// <summary>
        /// Set once by the constructor and read on every member access, so each property and
        /// DoCompare dereferences it directly.
        /// </summary>
        private ConfirmBatch _confBat = null;

        public SyncBatch(ConfirmBatch confBat)
        {
            _confBat = confBat;
        }

        #region ISyncComparable Members

        public string CmpId
        {
            get
            {
                return _confBat.BatchCode;
            }
        }

        public System.DateTime CmpDateTime
        {
            get
            {
                // Batch.End is read through Value, so the batch must have an end time set whenever
                // this timestamp is used.
                return _confBat.Batch.End.Value;
            }
        }

        public bool DoCompare(Common.ISyncComparable match, bool advModeEnabled, out string message)
        {
            // Starts false, so any match that is not an old-side SyncBatch returns false with an
            // empty message.
            bool result = false;
            message = string.Empty;
            if (match is Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncBatch)
            {
                Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncBatch oldBat = (Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncBatch)match;
                // From here result can only move to false. All eight checks run regardless, so the
                // message lists every differing field: a Po and a Weight mismatch give two lines,
                // each ending in CRLF.
                result = true;
                if (oldBat.BatchCode != this._confBat.BatchCode)
                {
                    message += "BatchCode KO: OLD = " + oldBat.BatchCode + " - NEW = " + this._confBat.BatchCode + "\r\n";
                    result &= false;
                }
                if (oldBat.ProductCode != this._confBat.ProductCode)
                {
                    message += "ProductCode KO: OLD = " + oldBat.ProductCode + " - NEW = " + this._confBat.ProductCode + "\r\n";
                    result &= false;
                }
                if (oldBat.Po != this._confBat.Batch.Po)
                {
                    message += "Po KO: OLD = " + oldBat.Po + " - NEW = " + this._confBat.Batch.Po + "\r\n";
                    result &= false;
                }
                if (oldBat.Opr != this._confBat.Batch.Opr)
                {
                    message += "Opr KO: OLD = " + oldBat.Opr + " - NEW = " + this._confBat.Batch.Opr + "\r\n";
                    result &= false;
                }
                if (oldBat.Issue != this._confBat.Batch.Issue)
                {
                    message += "Issue KO: OLD = " + oldBat.Issue.ToString() + " - NEW = " + this._confBat.Batch.Issue.ToString() + "\r\n";
                    result &= false;
                }
                if (oldBat.Weight != this._confBat.Batch.Weight)
                {
                    message += "Weight KO: OLD = " + oldBat.Weight.ToString() + " - NEW = " + this._confBat.Batch.Weight.ToString() + "\r\n";
                    result &= false;
                }
                if (oldBat.Meters != this._confBat.Batch.Meters)
                {
                    message += "Meters KO: OLD = " + oldBat.Meters.ToString() + " - NEW = " + this._confBat.Batch.Meters.ToString() + "\r\n";
                    result &= false;
                }
                if (oldBat.Pieces != this._confBat.Batch.Pieces)
                {
                    message += "Pieces KO: OLD = " + oldBat.Pieces.ToString() + " - NEW = " + this._confBat.Batch.Pieces.ToString() + "\r\n";
                    result &= false;
                }
            }

            return result;
        }

        #endregion
    }
}
