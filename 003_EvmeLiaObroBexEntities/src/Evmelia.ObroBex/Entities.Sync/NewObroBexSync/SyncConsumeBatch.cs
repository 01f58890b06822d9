/*
 * Wraps a ConsumeBatch from the new side of the sync so it can be matched and compared with the
 * old side's SyncConsumeBatch through ISyncComparable. CmpId is the batch code and CmpDateTime is
 * the batch start. DoCompare checks seven fields and writes one line into message for each field
 * that differs. The batch is held by reference, so every member reads its current values.
 */
using System;
using Evmelia.ObroBex.Entities.Sync.Common;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;

namespace Evmelia.ObroBex.Entities.Sync.NewObroBexSync
{
    public class SyncConsumeBatch : BaseEntity, ISyncComparable
    {
        /// <summary>
        /// Set only by the constructor and never checked for null, so a null batch makes every
        /// member throw.
        /// </summary>
        private ConsumeBatch _consBat = null;

        public SyncConsumeBatch(ConsumeBatch consBat)
        {
            _consBat = consBat;
        }

        #region ISyncComparable Members

        public string CmpId
        {
            get
            {
                return _consBat.BatchCode;
            }
        }

        public System.DateTime CmpDateTime
        {
            get
            {
                // Reads Start.Value, so the start must hold a value whenever this property is
                // read.
                return _consBat.Start.Value;
            }
        }

        public bool DoCompare(Common.ISyncComparable match, bool advModeEnabled, out string message)
        {
            // Stays false when match is null or any type other than the old-side SyncConsumeBatch,
            // so such a match fails with an empty message.
            bool result = false;
            message = string.Empty;
            if (match is Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncConsumeBatch)
            {
                Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncConsumeBatch oldBat = (Evmelia.ObroBex.Entities.Sync.OldObroBexSync.SyncConsumeBatch)match;
                // From here the result starts true and every check below runs, since none stops
                // early; for example, if only Operator and Shift differ, message holds the
                // Operator line and then the Shift line, each ending in \r\n, and the result is
                // false.
                result = true;
                if (oldBat.BatchCode != this._consBat.BatchCode)
                {
                    message += "BatchCode KO: OLD = " + oldBat.BatchCode + " - NEW = " + this._consBat.BatchCode + "\r\n";
                    // &= false only ever clears the result and never sets it back to true.
                    result &= false;
                }
                if (oldBat.Workcenter != this._consBat.Workcenter)
                {
                    message += "Workcenter KO: OLD = " + oldBat.Workcenter + " - NEW = " + this._consBat.Workcenter + "\r\n";
                    result &= false;
                }
                // The old side's InsDate is checked against the new side's Start.
                if (oldBat.InsDate != this._consBat.Start)
                {
                    message += "InsDate KO: OLD = " + oldBat.InsDate.ToString() + " - NEW = " + this._consBat.Start.ToString() + "\r\n";
                    result &= false;
                }
                if (oldBat.Po != this._consBat.Po)
                {
                    message += "Po KO: OLD = " + oldBat.Po + " - NEW = " + this._consBat.Po + "\r\n";
                    result &= false;
                }
                if (oldBat.Opr != this._consBat.Opr)
                {
                    message += "Opr KO: OLD = " + oldBat.Opr + " - NEW = " + this._consBat.Opr + "\r\n";
                    result &= false;
                }
                if (oldBat.Operator != this._consBat.Operator)
                {
                    message += "Operator KO: OLD = " + oldBat.Operator + " - NEW = " + this._consBat.Operator + "\r\n";
                    result &= false;
                }
                if (oldBat.Shift != this._consBat.Shift)
                {
                    message += "Shift KO: OLD = " + oldBat.Shift + " - NEW = " + this._consBat.Shift + "\r\n";
                    result &= false;
                }
            }

            return result;
        }

        #endregion
    }
}
