/*
 * Holds one batch-consumption record from the old side of the sync: batch code, work centre,
 * insert date, order, operation, operator and shift. For ISyncComparable it is keyed by batch code
 * and dated by insert date. The actual comparison is left to the new-side SyncConsumeBatch.
 */
using System;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Sync.Common;

namespace Evmelia.ObroBex.Entities.Sync.OldObroBexSync
{
    [Serializable()]
    public class SyncConsumeBatch : BaseEntity, ISyncComparable
    {
        private string _batchCode = "";
        private string _workcenter = "";
        /// <summary>
        /// Has no initializer, so it stays default(DateTime) until assigned, and CmpDateTime then
        /// returns that value.
        /// </summary>
        private DateTime _insDate;
        private string _po = "";
        private String _opr = "";
        private String _operator = "";
        private string _shift = string.Empty;

        public String BatchCode
        {
            get { return _batchCode; }
            set
            {
                _batchCode = value;
            }
        }
        public String Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }
        public String Po
        {
            get { return _po; }
            set { _po = value; }
        }
        public String Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }
        public String Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        public String Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }          
        public string CmpId
        {
            get { return _batchCode; }
        }

        public System.DateTime CmpDateTime
        {
            get { return _insDate; }
        }


        public bool DoCompare(ISyncComparable match, bool advModeEnabled, out string message)
        {
            bool result = false;
            message = string.Empty;

            // Any match other than a new-side SyncConsumeBatch returns false with an empty
            // message.
            if (match is Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncConsumeBatch)
            {
                Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncConsumeBatch nowBat = (Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncConsumeBatch)match;
                // The new-side object receives this instance and advModeEnabled unchanged, and its
                // verdict and message are returned as they are.
                result = nowBat.DoCompare(this, advModeEnabled, out message);
            }
            return result;
        }
    }
}
