/*
 * Holds one machine stoppage record from the old side. It covers work centre, order, batch, start
 * and stop, duration in minutes, state and acknowledgement, operator, a four-level cause hierarchy
 * of codes and descriptions, maintenance times and shift. LeafDetailCode and LeafDetailDescription
 * pick the deepest filled cause level among the first three. For ISyncComparable it is keyed by
 * its Id as text and dated by Start, while DoCompare reports no match for any input.
 */
using System;
using System.Xml.Serialization;
using Evmelia.ObroBex.Entities.Sync.Common;
using Evmelia.ObroBex.Entities.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Sync.OldObroBexSync
{
    [Serializable()]
    public class SyncStoppage : BaseEntity, ISyncComparable
    {
        private long _id = 0;
        private String _workcenter = "";
        private string _po = "";
        /// <summary>
        /// Batch and Po are free-text references; no SyncBatch or SyncPo object is held.
        /// </summary>
        private string _batch = "";
        private string _pulpitState = "";
        /// <summary>
        /// new DateTime() is DateTime.MinValue. Start, Stop, the acknowledgement time and the three
        /// maintenance times keep that value until set.
        /// </summary>
        private DateTime _start = new DateTime();
        private DateTime _stop = new DateTime();
        /// <summary>
        /// Minute is stored as given and is not derived here from Start and Stop.
        /// </summary>
        private int _minute = 0;
        private int _state = 0;
        /// <summary>
        /// _acknoledge, _state and _advise are plain ints starting at 0; nothing in this class
        /// gives meaning to particular values.
        /// </summary>
        private int _acknoledge = 0;
        private DateTime _acknoledgeTimestamp = new DateTime();
        private string _operator = "";
        private string _group = "";
        private string _detail1Code = "";
        private string _detail1Description = "";
        private string _detail2Code = "";
        private string _detail2Description = "";
        private string _detail3Code = "";
        private string _detail3Description = "";
        private string _detail4Code = "";
        private string _detail4Description = "";
        private string _note = "";
        private String _mode = "";
        private int _advise = 0;
        private string _manteiner = "";
        private DateTime _manteiningRequest = new DateTime();
        private DateTime _manteiningStart = new DateTime();
        private DateTime _manteinerAcknoledge = new DateTime();
        private string _shift = "";
        /// <summary>
        /// ShiftDate is kept as a string, not a DateTime, and is stored exactly as set.
        /// </summary>
        private string _shiftDate = "";

        #region Public Properties
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }
        public string Batch
        {
            get { return _batch; }
            set { _batch = value; }
        }
        public string PulpitState
        {
            get { return _pulpitState; }
            set { _pulpitState = value; }
        }
        public DateTime Start
        {
            get { return _start; }
            set { _start = value; }
        }
        public DateTime Stop
        {
            get { return _stop; }
            set { _stop = value; }
        }
        public int Minute
        {
            get { return _minute; }
            set { _minute = value; }
        }
        public String Detail4Code
        {
            get { return _detail4Code; }
            set { _detail4Code = value; }
        }
        public String Detail4Description
        {
            get { return _detail4Description; }
            set { _detail4Description = value; }
        }
        public String Detail3Code
        {
            get { return _detail3Code; }
            set { _detail3Code = value; }
        }
        public String Detail3Description
        {
            get { return _detail3Description; }
            set { _detail3Description = value; }
        }
        public String Detail2Code
        {
            get { return _detail2Code; }
            set { _detail2Code = value; }
        }
        public String Detail2Description
        {
            get { return _detail2Description; }
            set { _detail2Description = value; }
        }
        public String Detail1Code
        {
            get { return _detail1Code; }
            set { _detail1Code = value; }
        }
        public String Detail1Description
        {
            get { return _detail1Description; }
            set { _detail1Description = value; }
        }
        /// <summary>
        /// Checks levels 3, 2 and 1 in that order and takes the first whose description is
        /// non-blank after Trim, returning that level's trimmed code; level 4 is never consulted.
        /// For example, if Detail3Description is "  " and Detail2Description is "Motor", the result
        /// is the trimmed Detail2Code, even if that code is empty. When all three descriptions are
        /// blank, the result is empty.
        /// </summary>
        public string LeafDetailCode
        {
            get
            {
                string result = string.Empty;
                // Every description that is checked must be non-null, because Trim is called on
                // it. The field defaults are empty strings, but the setters accept null.
                if (this._detail3Description.Trim() != "")
                {
                    result = this._detail3Code.Trim();
                }
                else if (this._detail2Description.Trim() != "")
                {
                    result = this._detail2Code.Trim();
                }
                else if (this._detail1Description.Trim() != "")
                {
                    result = this._detail1Code.Trim();
                }
                return result;
            }
        }
        /// <summary>
        /// Uses the same level order and blank test as LeafDetailCode, so the two properties always
        /// describe the same level; here the trimmed description itself is returned.
        /// </summary>
        public string LeafDetailDescription
        {
            get
            {
                string result = string.Empty;
                if (this._detail3Description.Trim() != "")
                {
                    result = this._detail3Description.Trim();
                }
                else if (this._detail2Description.Trim() != "")
                {
                    result = this._detail2Description.Trim();
                }
                else if (this._detail1Description.Trim() != "")
                {
                    result = this._detail1Description.Trim();
                }
                return result;
            }
        }
        public string Group
        {
            get { return _group; }
            set { _group = value; }
        }
        public string Operator
        {
            get { return _operator; }
            set { _operator = value; }
        }
        public DateTime AcknoledgeTimestamp
        {
            get { return _acknoledgeTimestamp; }
            set { _acknoledgeTimestamp = value; }
        }
        public int Acknoledge
        {
            get { return _acknoledge; }
            set { _acknoledge = value; }
        }
        public int State
        {
            get { return _state; }
            set { _state = value; }
        }
        public string Manteiner
        {
            get { return _manteiner; }
            set { _manteiner = value; }
        }
        public int Advise
        {
            get { return _advise; }
            set { _advise = value; }
        }
        public string Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }
        public string ShiftDate
        {
            get { return _shiftDate; }
            set { _shiftDate = value; }
        }
        public string Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }
        public DateTime ManteiningStart
        {
            get { return _manteiningStart; }
            set { _manteiningStart = value; }
        }
        public DateTime ManteiningRequest
        {
            get { return _manteiningRequest; }
            set { _manteiningRequest = value; }
        }
        public DateTime ManteinerAcknoledge
        {
            get { return _manteinerAcknoledge; }
            set { _manteinerAcknoledge = value; }
        }
        #endregion Public Properties

        public string CmpId
        {
            // The Id as text: 1042 gives "1042", and a record whose Id was never assigned is keyed
            // as "0".
            get { return _id.ToString(); }
        }

        public System.DateTime CmpDateTime
        {
            // Start is returned, so a record whose start was never set reports DateTime.MinValue.
            get { return _start; }
        }

        public bool DoCompare(ISyncComparable match, bool advModeEnabled, out string message)
        {
            message = string.Empty;
            // Always false with an empty message, so no match, not even another SyncStoppage,
            // counts as equal.
            return false;
        }
    }
}
