/*
 * Extends a tube bundle with a set of tracking issue flags, a second heat and a nullable length in
 * millimetres. Assigning TrkIssue immediately recomputes the read-only Issue classification
 * through SetIssue. Description renders the same flags as a comma-separated list of names, so both
 * follow the last value set. The copy constructors and CreateClone build a fresh flag wrapper for
 * each copy, and LengthInch converts the length to inches when read.
 */
using Evmelia.ObroBex.Entities.Base.Application;

using Evmelia.ObroBex.Entities.ApplicationEnums;

using Evmelia.ObroBex.Entities.DataStore.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.DataStore.Mill 
{
    /// <summary>
    /// Rapresents a single tube bundle class for TrkIssue
    /// </summary>
    public class TrkIssueTubeBundle : TubeBundle 
    {

        #region Constructor
        public TrkIssueTubeBundle() : base()
        { }

        /// <summary>
        /// Copies only the base bundle fields, so TrkIssue, Issue, Heat2 and Length stay null.
        /// </summary>
        public TrkIssueTubeBundle(TubeBundle copy) : base(copy)
        { }

        public TrkIssueTubeBundle(TrkIssueTubeBundle copy) : base(copy)
        {
            // Assigns through the TrkIssue setter rather than the field, so SetIssue rebuilds
            // Issue for the copy. TrkIssueEnum is not copied.
            TrkIssue = copy.TrkIssue == null ? null : new BaseEnum<TrkTubeIssue>(copy.TrkIssue.Value);
            _heat2 = copy.Heat2;
            _length = copy.Length;
        }

        public override BaseEntity CreateClone()
        {
            return new TrkIssueTubeBundle(this);
        }
        #endregion Constructor

        #region Public Properties
        public BaseEnum<TrkTubeIssue> TrkIssue
        {
            get { return _trkIssue; }
            set 
            {
                _trkIssue = value;
                SetIssue(_trkIssue);
            }
        }

        public string Description 
        {
            get { return TrkIssueDesc(); } 

        }

        public IssueCodeEnum Issue
        {
            get { return _issue; }
        }

        public string Heat2 
        {
            get { return _heat2; }
            set { _heat2 = value; }
        }

        /// <summary>
        /// This nullable float hides the base class int Length. Code holding a TubeBundle reference
        /// sees the base value, which base(copy) copies separately from this one.
        /// </summary>
        public float? Length 
        {
            get { return _length; }
            set { _length = value; }
        }

        /// <summary>
        /// Independent of TrkIssue: setting either one leaves the other unchanged.
        /// </summary>
        public TrkTubeIssue TrkIssueEnum { get; set; }

        #endregion Public Properties

        #region Other Property
        public float? LengthInch 
        {
            get
            {
                float? len = null;
                // A null length stays null. Otherwise the millimetre value is passed to
                // UnitOfMeasureConverter as a double and narrowed back to float.
                if (_length.HasValue)
                    len = (float)UnitOfMeasureConverter.UMConvert((double)_length.Value, UnitOfMeasure.Millimeters, UnitOfMeasure.Inch);
                return len;
            }
        }
        #endregion Other Property

        #region Private Methods
        /// <summary>
        /// Returns 0 when area has four characters or fewer, or when its last two characters fail
        /// to parse. Example: "AB1207" ends in "07", giving 7. A null area throws on the Length
        /// check.
        /// </summary>
        public static ushort AreaToBundleNum(string area)
        {
            ushort BundleNumber = new ushort();
            if (area.Length > 4)
            {
                string sSectionNumber = area.Substring(area.Length - 2);
                ushort.TryParse(sSectionNumber, out BundleNumber);
            }

            return BundleNumber;
        }

        private string TrkIssueDesc()
        {
            string ret = "";
            if (this.TrkIssue == null)
                return ret;

            // Flags are visited in Enum.GetValues order, which is ascending by value, and each set
            // flag is appended, with no leading comma on the first. Any zero-valued member can
            // never match.
            foreach (TrkTubeIssue eCode in (TrkTubeIssue[])System.Enum.GetValues(typeof(TrkTubeIssue)))
            {
                if (ret == string.Empty)
                { 
                    if ((eCode & this.TrkIssue.Value) > 0)
                        ret += eCode.ToString();
                }
                else
                {
                    if ((eCode & this.TrkIssue.Value) > 0)
                        ret += ", " + eCode.ToString();
                }
            } 
            return ret;
        }

        private void SetIssue( BaseEnum<TrkTubeIssue> trkIssue)
        {
            // Groups are tested in the order Good, Scrap, SuperControl, SecondQuality, and the
            // first match wins, so Good combined with a scrap flag still yields Good. A non-null
            // value matching no group leaves the previous Issue unchanged, and only null clears
            // it.
            if (trkIssue != null)
            {
                // Primary checks
                if ((trkIssue.Value & TrkTubeIssue.Good) > 0)
                {
                    this._issue = new IssueCodeEnum(IssueCode.Good);
                    return;
                }
                // Secondary checks
                // is the Scrap
                if ((trkIssue.Value & TrkTubeIssue.SelfSalProc) > 0||
                    (trkIssue.Value & TrkTubeIssue.TestNegatives) > 0 ||
                    (trkIssue.Value & TrkTubeIssue.TestBrki) > 0 ||
                    (trkIssue.Value & TrkTubeIssue.Scarti) > 0 ||
                    (trkIssue.Value & TrkTubeIssue.CosDefect) > 0)
                {
                    this._issue = new IssueCodeEnum(IssueCode.Scrap);
                    return;
                } 
                // is Super Control
                if ((trkIssue.Value & TrkTubeIssue.Fa) > 0 ||
                    (trkIssue.Value & TrkTubeIssue.Polished) > 0 ||
                    (trkIssue.Value & TrkTubeIssue.SelfSalSuper) > 0 ||
                    (trkIssue.Value & TrkTubeIssue.Asm) > 0)
                {
                    this._issue = new IssueCodeEnum(IssueCode.SuperControl);
                    return;
                } 
                // is Second Quality
                if ((trkIssue.Value & TrkTubeIssue.Qua) > 0 ||
                    (trkIssue.Value & TrkTubeIssue.PercussedDirty) > 0 ||
                    (trkIssue.Value & TrkTubeIssue.Repercusse) > 0 ||
                    (trkIssue.Value & TrkTubeIssue.Cacce) > 0 ||
                    (trkIssue.Value & TrkTubeIssue.Raddrizzature) > 0)
                {
                    this._issue = new IssueCodeEnum(IssueCode.SecondQuality);
                    return;
                }
            }
            else
            {                     
                this._issue = null;
            }

        }

        #endregion Private Methods

        private BaseEnum<TrkTubeIssue> _trkIssue;
        private IssueCodeEnum _issue;
        private string _heat2;

        private float? _length;
    }
}
