/*
 * Holds one batch record from the old side of the sync as plain settable fields, with most strings
 * defaulting to empty and Issue to Good. Through ISyncComparable it uses the batch code as its
 * matching key and the insert date as its timestamp. It does no comparison itself: DoCompare hands
 * the work to the new-side SyncBatch. That class's field check reads BatchCode, ProductCode, Po,
 * Opr, Issue, Weight, Meters and Pieces from this object.
 */
using System;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Sync.Common;

namespace Evmelia.ObroBex.Entities.Sync.OldObroBexSync
{
    [Serializable()]
    public class SyncBatch : BaseEntity, ISyncComparable
    {
        private string _batchCode = "";
        private string _workcenter = "";
        private Decimal _weight = 0M;
        private UInt16 _pieces = 0;
        private Decimal _meters = 0M;
        /// <summary>
        /// Has no initializer, so until it is set this is default(DateTime), which is also what
        /// CmpDateTime reports.
        /// </summary>
        private DateTime _insDate;
        private string _po = "";
        private String _opr = "";
        private String _operator = "";
        private IssueCode _issue = Entities.ApplicationEnums.IssueCode.Good;
        /// <summary>
        /// Unlike the other string fields, this one is left null until assigned.
        /// </summary>
        private string _origin;
        private string _so = string.Empty;
        private string _soPosition = string.Empty;
        private string _shift = string.Empty;
        private string _productCode = string.Empty;
        /// <summary>
        /// Created empty for each instance. The setter replaces the whole collection rather than
        /// copying items into it.
        /// </summary>
        private EntityCollection<SyncFeature> _features = new EntityCollection<SyncFeature>();

        private String _originBatch = String.Empty;

        #region Public Properties

        public String Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        public Decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }
        public UInt16 Pieces
        {
            get { return _pieces; }
            set { _pieces = value; }
        }
        public Decimal Meters
        {
            get { return _meters; }
            set { _meters = value; }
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
        public String BatchCode
        {
            get { return _batchCode; }
            set
            {
                _batchCode = value;
            }
        }
        
        public Entities.ApplicationEnums.IssueCode Issue
        {
            get { return _issue; }
            set { _issue = value; }
        }
        public String So
        {
            get { return _so; }
            set { _so = value; }
        }
        public String SoPosition
        {
            get { return _soPosition; }
            set { _soPosition = value; }
        }
        public String ProductCode
        {
            get { return _productCode; }
            set { _productCode = value; }
        }
        public String Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }
        public EntityCollection<SyncFeature> Features
        {
            get { return _features; }
            set { _features = value; }
        }
        public string OriginBatch
        {
            get { return _originBatch; }
            set { _originBatch = value; }
        }
        public String Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }
        #endregion Public Properties

        /// <summary>
        /// The key used to pair this record with its new-side counterpart; it returns the same
        /// value as BatchCode.
        /// </summary>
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

            // Only a new-side SyncBatch is accepted. Any other match, including another old-side
            // SyncBatch, yields false with an empty message.
            if (match is Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncBatch)
            {
                Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncBatch nowBat = (Evmelia.ObroBex.Entities.Sync.NewObroBexSync.SyncBatch)match;
                // Reverses the roles so the new-side object compares itself against this one. Its
                // result and message pass straight through, so the mismatch text labels this
                // object's values as OLD.
                result = nowBat.DoCompare(this, advModeEnabled, out message);
            }
            return result;
        }
    }
}
