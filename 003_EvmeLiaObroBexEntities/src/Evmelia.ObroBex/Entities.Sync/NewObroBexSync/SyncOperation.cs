/*
 * Wraps a production-order Operation from the new side so it can be matched and compared with the
 * old side's SyncOperation through ISyncComparable. CmpId joins the order and operation codes, and
 * CmpDateTime is the status date. DoCompare checks sixteen fields in a fixed order and collects
 * one "KO" line for each difference.
 */
using System;
using Evmelia.ObroBex.Entities.Sync.Common;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;

namespace Evmelia.ObroBex.Entities.Sync.NewObroBexSync
{
    public class SyncOperation : BaseEntity, ISyncComparable
    {
        /// <summary>
        /// Set only by the constructor and never checked for null, so a null operation makes every
        /// member throw.
        /// </summary>
        private Operation _opr = null;

        public SyncOperation(Operation opr)
        {
            _opr = opr;
        }

        #region ISyncComparable Members

        public string CmpId
        {
            get
            {
                // Joins Po and Opr with no separator: for example, Po "P1" and Opr "20" give
                // "P120".
                return _opr.Po + _opr.Opr;
            }
        }

        public System.DateTime CmpDateTime
        {
            get
            {
                return _opr.StatusDate;
            }
        }

        public bool DoCompare(Common.ISyncComparable match, bool advModeEnabled, out string message)
        {
            // Stays false when match is null or of another type, and message stays empty.
            bool result = false;
            message = string.Empty;
            if (match is Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncOperation)
            {
                Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncOperation oldOpr = (Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncOperation)match;
                // The result starts true, and all sixteen checks run without stopping early. Each
                // mismatch clears the result and appends "Name KO: OLD = x - NEW = y" plus \r\n,
                // so message lists every differing field in the order checked.
                result = true;
                if (oldOpr.Po != this._opr.Po)
                {
                    message += "Po KO: OLD = " + oldOpr.Po + " - NEW = " + this._opr.Po + "\r\n";
                    result &= false;
                }
                if (oldOpr.Opr != this._opr.Opr)
                {
                    message += "Opr KO: OLD = " + oldOpr.Opr + " - NEW = " + this._opr.Opr + "\r\n";
                    result &= false;
                }
                if (oldOpr.FeatureGroup != this._opr.FeatureGroup)
                {
                    message += "FeatureGroup KO: OLD = " + oldOpr.FeatureGroup + " - NEW = " + this._opr.FeatureGroup + "\r\n";
                    result &= false;
                }
                if (oldOpr.OperationType != this._opr.OperationType)
                {
                    message += "OperationType KO: OLD = " + oldOpr.OperationType + " - NEW = " + this._opr.OperationType + "\r\n";
                    result &= false;
                }
                if (oldOpr.OprDescription != this._opr.OprDescription)
                {
                    message += "OprDescription KO: OLD = " + oldOpr.OprDescription + " - NEW = " + this._opr.OprDescription + "\r\n";
                    result &= false;
                }
                if (oldOpr.OprMain != this._opr.OprMain)
                {
                    message += "OprMain KO: OLD = " + oldOpr.OprMain + " - NEW = " + this._opr.OprMain + "\r\n";
                    result &= false;
                }
                if (oldOpr.OprRow != this._opr.OprRow)
                {
                    message += "OprRow KO: OLD = " + oldOpr.OprRow.ToString() + " - NEW = " + this._opr.OprRow.ToString() + "\r\n";
                    result &= false;
                }
                if (oldOpr.ProductCode != this._opr.ProductCode)
                {
                    message += "ProductCode KO: OLD = " + oldOpr.ProductCode + " - NEW = " + this._opr.ProductCode + "\r\n";
                    result &= false;
                }
                // The old quantity is converted to float before the check. Old values that differ
                // from the new one only beyond float precision, about seven significant digits,
                // therefore count as equal.
                if ((float)oldOpr.Quantity != this._opr.Quantity)
                {
                    message += "Quantity KO: OLD = " + oldOpr.Quantity.ToString() + " - NEW = " + this._opr.Quantity.ToString() + "\r\n";
                    result &= false;
                }
                if (oldOpr.QuantityUM != this._opr.QuantityUM)
                {
                    message += "QuantityUM KO: OLD = " + oldOpr.QuantityUM.ToString() + " - NEW = " + this._opr.QuantityUM.ToString() + "\r\n";
                    result &= false;
                }
                if (oldOpr.Workcenter != this._opr.Workcenter)
                {
                    message += "Workcenter KO: OLD = " + oldOpr.Workcenter + " - NEW = " + this._opr.Workcenter + "\r\n";
                    result &= false;
                }
                if (oldOpr.Status != this._opr.Status)
                {
                    message += "Status KO: OLD = " + oldOpr.Status.ToString() + " - NEW = " + this._opr.Status.ToString() + "\r\n";
                    result &= false;
                }
                if (oldOpr.Branch != this._opr.Branch)
                {
                    message += "Branch KO: OLD = " + oldOpr.Branch.ToString() + " - NEW = " + this._opr.Branch.ToString() + "\r\n";
                    result &= false;
                }
                // The links to the next and previous operations are compared as well, so a change
                // in the operation chain counts as a difference even when the operation's own data
                // match.
                if (oldOpr.NextOpr != this._opr.NextOpr)
                {
                    message += "NextOpr KO: OLD = " + oldOpr.NextOpr + " - NEW = " + this._opr.NextOpr + "\r\n";
                    result &= false;
                }
                if (oldOpr.PrevOpr != this._opr.PrevOpr)
                {
                    message += "PrevOpr KO: OLD = " + oldOpr.PrevOpr + " - NEW = " + this._opr.PrevOpr + "\r\n";
                    result &= false;
                }
                if (oldOpr.Sequence != this._opr.Sequence)
                {
                    message += "Sequence KO: OLD = " + oldOpr.Sequence.ToString() + " - NEW = " + this._opr.Sequence.ToString() + "\r\n";
                    result &= false;
                }
            }

            // False with an empty message means match was not an old-side SyncOperation. False
            // with text means at least one field differed.
            return result;
        }

        #endregion
    }
}
