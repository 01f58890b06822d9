/*
 * Defines the stop record of a workcenter, a light variant of it, and the stop-reason tree node.
 * Stop keeps a flat list of actual reasons, and SortReasonByHierarchy follows their Parent links
 * from the root to order them. The derived reason texts read that ordered list, which is cached on
 * first use. Other derived strings turn the maintainer-login time into hour and minute texts,
 * measured from the user request, from Start, or up to End. Stop identity in Compare, Equals and
 * hashing rests only on StoppageId, the inherited EntityId, while StoppageReason nodes link
 * through Parent and ChildReasons.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Common.Timing;
using Evmelia.ObroBex.Entities.Timing.ApplicationEnums;
using Evmelia.ObroBex.Entities.Admin.WorkCenter;
using Evmelia.ObroBex.Entities.Language;
using Evmelia.ObroBex.Entities.Application;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Timing.Stoppage 
{
    /// <summary>
    /// Members of this class without DataMember are left out of data contract serialization.
    /// </summary>
    [DataContract(Namespace = "http://schemas.vendor.example/Stop/")]
    public class Stop : BaseTimeInterval, IWorkcenterProfilable
    {
        private string _stopReasonGroup;

        private string _stopReasonCode;
        
        private string _note;

        /// <summary>
        /// _origin holds the StoppageOrigin value and _origine the free-text origin set by the
        /// five-argument constructor; the two are independent of each other.
        /// </summary>
        private StoppageOrigin _origin;

        private string _origine;

        private Guid _shiftStart;
        
        private string _shiftEndInString;

        private Guid _shiftEnd;
        
        private string _shiftStartInString;

        private bool _exported;


        private string _user;

        private DateTime _userRequest;

        /// <summary>
        /// Null until a maintainer login is recorded; the three Time... text properties return
        /// empty strings while it is null.
        /// </summary>
        private DateTime? _mainteinerLogin;

        private string _userReqToMaintLog;

        private string _startToMaintLog;

        private string _maintLogToEnd;

        private string _detailStoppageReason;

        private string _workcenters;

        private string _shiftLeader;


        /// <summary>
        /// Starts at 1 for every new Stop; the copy constructor carries the value over.
        /// </summary>
        private short _numberOfOperators = 1;

        private bool _reasonPrewIsNull = false;

        private bool _isSplitted = false;

        #region Campi Aggiuntini

        /// <summary>
        /// Se True significa che la ReasonCode ModifiedReason fa riferimento
        /// ad un motivo non più esistente oppure non attivo
        /// </summary>
        public bool ReasonPrewIsNull
        {
            get { return _reasonPrewIsNull; }
            set { _reasonPrewIsNull = value; }
        }

        /// <summary>
        /// Se True significa che è stato riconosciuto come stillage la cui
        /// ordinary time <= MinOrdinaryTime e
        /// BreakTime > MinBreakTime
        /// e quindi potrebbe essere spezzato in 2 stillage
        /// </summary>
        public bool IsSplitted
        {
            get { return _isSplitted; }
            set { _isSplitted = value; }
        }

        public short NumberOfOperators
        {
            get { return _numberOfOperators; }
            set { _numberOfOperators = value; }
        }
        #endregion

        #region Campi di produzione

        private string _po;

        private string _opr;

        private Guid _shiftId;

        private string _shift;
        #endregion


        #region Proprietà Lazy Load
        /// <summary>
        /// Drives the StopReason...InString and ...ForGrid properties; the copy constructor does
        /// not copy it.
        /// </summary>
        protected StoppageReason _stopReason;

        protected EntityCollection<StoppageReason> _stopActualReasons;


        protected EntityCollection<StopDetail> _stopDetails;
        #endregion

        private string _stopReasonGroupInString;

        private string _stopReasonCodeInString;

        private string _stopReasonInString;


        #region aggiunta
        
        /// <summary>
        /// Po, Opr, ShiftId and Shift are plain storage and are not carried over by the copy
        /// constructor.
        /// </summary>
        public string Po
        {
            get { return _po; }
            set { _po = value; }
        }

        public string Opr
        {
            get { return _opr; }
            set { _opr = value; }
        }

        public Guid ShiftId
        {
            get { return _shiftId; }
            set { _shiftId = value; }
        }

        public string Shift
        {
            get { return _shift; }
            set { _shift = value; }
        }

        public virtual string ShiftLeader
        {
            get { return _shiftLeader; }
            set { _shiftLeader = value; }
        }

        public virtual StoppageReason StopReason
        {
            get { return _stopReason; }
            set { _stopReason = value; }
        }
        
        public virtual EntityCollection<StoppageReason> StopActualReasons
        {
            get { return _stopActualReasons; }
            set { _stopActualReasons = value; }
        }
            
        /// <summary>
        /// Cache for HiearchicalActualReasons. Once filled it is never reset, so later changes to
        /// StopActualReasons or to their Parent links do not show up in it.
        /// </summary>
        private EntityCollection<StoppageReason> hiearchicalActualReasons = null;

        /// <summary>
        /// ritorna i reasons in modo gerarchico partendo dalla principale
        /// </summary>
        public EntityCollection<StoppageReason> HiearchicalActualReasons
        {
            // Sorting happens only on the first read. If StopActualReasons is null at that moment,
            // the foreach in SortReasonByHierarchy throws.
            get
            {
                if (hiearchicalActualReasons == null)
                    hiearchicalActualReasons =
                        SortReasonByHierarchy(StopActualReasons);
                return hiearchicalActualReasons;
            }
        }

        /// <summary>
        /// ritorna la descrizione del reason + importante
        /// </summary>
        public string ReasonBestImportant
        {
            get
            {
                // The first element is the root of the chain, the reason filed with no Parent. An
                // empty chain yields an empty string rather than null.
                return HiearchicalActualReasons.Count > 0 ? 
                    HiearchicalActualReasons.First().ReasonDescription : "";
            }
        }

        /// <summary>
        /// ritorna la descrizione del reason secondo + importante
        /// </summary>
        public string SecondReasonImportant
        {
            get
            {
                // Element 1 is the root's direct child in the ordered chain; fewer than two
                // reasons yield an empty string.
                return HiearchicalActualReasons.Count > 1 ?
                    HiearchicalActualReasons[1].ReasonDescription : "";
            }
        }


        /// <summary>
        /// Joins descriptions from root to leaf with " : ", so Electrical, Motor, Bearing gives
        /// "Electrical : Motor : Bearing". With no ordered reasons it returns the QuickTranslator
        /// text for the NOREASON key instead.
        /// </summary>
        public string HiearchicalActualReasonsInString
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                if (HiearchicalActualReasons.Count > 0)
                {
                    for (int i = 0; i < HiearchicalActualReasons.Count; i++)
                    {
                        // The separator goes before every description except the first, so none
                        // appears at either end.
                        if (i > 0)
                            sb.Append(" : ");

                        sb.Append(HiearchicalActualReasons[i].ReasonDescription);
                    }
                }
                else
                    sb.Append(QuickTranslator.Translate("NOREASON"));

                return sb.ToString();
            }
        }

        /// <summary>
        /// Orders reasons from the root down by following codes. Each reason is filed under its
        /// parent's ReasonCode, with the empty string used for a root. The walk then starts at the
        /// empty key and moves to the key equal to the current reason's ReasonCode. Example: Motor
        /// (parent Electrical), Electrical (no parent), Bearing (parent Motor) give Electrical,
        /// Motor, Bearing. Only one chain comes out: siblings after the first, and reasons whose
        /// parent code is never reached, do not appear.
        /// </summary>
        public static EntityCollection<StoppageReason> SortReasonByHierarchy(EntityCollection<StoppageReason> resList)
        {
            Dictionary<string, StoppageReason> mydictionary = new Dictionary<string, StoppageReason>();
            EntityCollection<StoppageReason> res = new EntityCollection<StoppageReason>();

            bool search = true;
            string key = string.Empty;

            //LAVORO SULLA LISTA IN INGRESSO COSTRUENDO IL DIZIONARIO
            //COME SEGUE...
            foreach (StoppageReason r in resList)
            {
                // Roots are filed under the empty string. A parent whose ReasonCode is null makes
                // ContainsKey throw ArgumentNullException, and so does a null ReasonCode reached
                // during the walk below.
                key = (r.Parent != null) ? r.Parent.ReasonCode : string.Empty;

                // When several reasons share a parent, only the first in list order is kept, so
                // the result follows a single branch.
                if(!mydictionary.ContainsKey(key))
                {
                    mydictionary.Add(key, r);
                }
            } 

            // The walk starts from the empty key, where the roots were filed.
            key = string.Empty;
            StoppageReason reason = null;

            while (search)
            {
                if (mydictionary.ContainsKey(key))
                {
                    reason = mydictionary[key];
                    // Removing each visited key shrinks the dictionary on every step, so the loop
                    // ends even if the codes form a cycle.
                    mydictionary.Remove(key);
                    res.Add(reason);
                    key = reason.ReasonCode;
                }
                else
                {
                    search = false;
                }
            }

            return (res);
        }

        public virtual EntityCollection<StopDetail> StopDetails
        {
            get { return _stopDetails; }
            set { _stopDetails = value; }
        }
        #endregion

        /// <summary>
        /// Every Stop, clones included, starts with ResultNone, because the copy constructor does
        /// not copy this value.
        /// </summary>
        private StopResultTypeEnum _stoppageResult = new StopResultTypeEnum(StopResultType.ResultNone);

        public StopResultTypeEnum StoppageResult
        {
            get { return _stoppageResult; }
            set { _stoppageResult = value; }
        }

        [DataMember]
        public string detailStoppageReason
        {
            get { return _detailStoppageReason; }
            set { _detailStoppageReason = value; }
        }

        [DataMember]
        public string user
        {
            get { return _user; }
            set { _user = value; }
        }

        [DataMember]
        public string origine
        {
            get { return _origine; }
            set { _origine = value; }
        }

        /// <summary>
        /// Elenco dei workcenters separati da ";" tipo 100A;106C;432S;
        /// </summary>
        [DataMember]
        public string workcenters
        {
            get { return _workcenters; }
            set { _workcenters = value; }
        }

        public DateTime userRequest
        {
            get { return _userRequest; }
            set { _userRequest = value; }
        }

        public DateTime? mainteinerLogin
        {
            get { return _mainteinerLogin; }
            set { _mainteinerLogin = value; }
        }

        /// <summary>
        /// Minuti di Up Time.
        /// E' un dato di sintesi che va popolato in maniera puntuale
        /// </summary>
        public int UpTimeMin { get; set; }

        /// <summary>
        /// Gives the hours and minutes from userRequest to mainteinerLogin as text, or an empty
        /// string while no login is recorded. Hours are the total minutes divided by 60 and
        /// truncated; minutes are the remainder rounded by Convert.ToInt32, so 135.6 minutes give 2
        /// hours and 16 minutes. The getter overwrites the backing field on every read, so a value
        /// given to the setter is not what the getter returns.
        /// </summary>
        public string TimeUserReqToMaintLog
        {
            get
            {
                _userReqToMaintLog = string.Empty;
                if (mainteinerLogin.HasValue)
                {
                    TimeSpan diff = (mainteinerLogin.Value) - userRequest;
                    _userReqToMaintLog = ((int)(diff.TotalMinutes / 60)).ToString() + " " + QuickTranslator.Translate("HOURS") + " " +
                        Convert.ToInt32(diff.TotalMinutes % 60).ToString() + " " + QuickTranslator.Translate("MINUTES");

                }
                return _userReqToMaintLog;
            }
            set { _userReqToMaintLog = value; }
        }

        /// <summary>
        /// Uses the same format as TimeUserReqToMaintLog but measures from Start. The copy
        /// constructor reads this getter, so a clone receives a freshly recomputed value.
        /// </summary>
        public string TimeStartStopToMaintLoggin
        {
            get
            {
                _startToMaintLog = string.Empty;
                if (mainteinerLogin.HasValue)
                {
                    TimeSpan diff = (mainteinerLogin.Value) - Start;
                    _startToMaintLog = ((int)(diff.TotalMinutes / 60)).ToString() + " " + QuickTranslator.Translate("HOURS") + " " +
                        Convert.ToInt32(diff.TotalMinutes % 60).ToString() + " " + QuickTranslator.Translate("MINUTES");
                }

                return _startToMaintLog;
            }
            set { _startToMaintLog = value; }
        }

        /// <summary>
        /// Needs both a login and an End, so an open stop returns an empty string even after the
        /// maintainer has logged in.
        /// </summary>
        public string TimeMaintLogginToEndStop
        {
            get
            {
                _maintLogToEnd = string.Empty;
                if (mainteinerLogin.HasValue && End.HasValue)
                {
                    TimeSpan diff = End.Value - mainteinerLogin.Value;
                    _maintLogToEnd = ((int)(diff.TotalMinutes / 60)).ToString() + " " + QuickTranslator.Translate("HOURS") + " " +
                        Convert.ToInt32(diff.TotalMinutes % 60).ToString() + " " + QuickTranslator.Translate("MINUTES");
                }
                return _maintLogToEnd;
            }
            set { _maintLogToEnd = value; }
        }



        public Guid ShiftStart
        {
            get { return _shiftStart; }
            set { _shiftStart = value; }
        }

        public Guid ShiftEnd
        {
            get { return _shiftEnd; }
            set { _shiftEnd = value; }
        }

        [DataMember]
        public string ShiftStartInString
        {
            get { return _shiftStartInString; }
            set { _shiftStartInString = value; }
        }

        [DataMember]
        public string ShiftEndInString
        {
            get { return _shiftEndInString; }
            set { _shiftEndInString = value; }
        }

        public StoppageOrigin Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        /// <summary>
        /// Alias of the inherited EntityId. It is the only value that Compare, Equals and
        /// GetHashCode use.
        /// </summary>
        public Guid StoppageId
        {
            get { return base.EntityId; }
            set { base.EntityId = value; }
        }

        /// <summary>
        /// Stored separately from StopReason. StopReasonCodeInString does not read it, and the copy
        /// constructor does not copy it.
        /// </summary>
        public string StopReasonCode
        {
            get { return _stopReasonCode;  }
            set { _stopReasonCode = value; }
        }
        [DataMember]
        public string StopReasonGroup
        {
            get { return _stopReasonGroup; }
            set { _stopReasonGroup = value; }
        }

        [DataMember]
        public string StopReasonGroupInString
        {
            // While a reason is attached, each read refreshes the cached string from the reason's
            // ReasonGroup; otherwise the last stored or assigned string is returned. This getter
            // tests the virtual StopReason property, while the Code and Description variants test
            // the _stopReason field.
            get
            {
                if(this.StopReason != null){
                    _stopReasonGroupInString = _stopReason.ReasonGroup; 
                }
                return _stopReasonGroupInString;
            }
            set { _stopReasonGroupInString = value; }
        }

        [DataMember]
        public string StopReasonCodeInString
        {
            get
            {
                // Follows the same refresh rule as StopReasonGroupInString, taking ReasonCode from
                // the attached reason.
                if (this._stopReason != null)
                {
                    _stopReasonCodeInString = _stopReason.ReasonCode;
                }
                return _stopReasonCodeInString;
            }
            set { _stopReasonCodeInString = value; }
        }

        [DataMember]
        public string StopReasonInString
        {
            get
            {
                if (this._stopReason != null) {
                    _stopReasonInString = _stopReason.ReasonDescription;
                }
                return _stopReasonInString; 
            }
            set { _stopReasonInString = value; }
        }


        /// <summary>
        /// Unlike the ...InString properties, these keep no cached string and return null when no
        /// reason is attached.
        /// </summary>
        public string StopReasonCodeForGrid
        {
            get
            {
                return this._stopReason == null ? null : this._stopReason.ReasonCode;
            }
        }
        public string StopReasonDescriptionForGrid
        {
            get
            {
                return this._stopReason == null ? null : this._stopReason.ReasonDescription;
            }
        }

        [DataMember]
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        public bool Exported
        {
            get { return _exported; }
            set { _exported = value; }
        }


        /// <summary>
        /// The origin text goes to origine, not to the StoppageOrigin-typed Origin. Chaining to the
        /// parameterless constructor creates the empty reason and detail collections.
        /// </summary>
        public Stop(string workcenters, string origin, string note, DateTime StartStoppage, DateTime EndStoppage)
            : this()
        {
            this.workcenters = workcenters;
            this.origine = origin;
            this.Note = note;
            this.Start = StartStoppage;
            this.End = EndStoppage;
        }
        /// <summary>
        /// Both collections start empty, so HiearchicalActualReasons and the text properties built
        /// on it work without a null check.
        /// </summary>
        public Stop()
        {
            this._stopActualReasons = new EntityCollection<StoppageReason>();
            this._stopDetails = new EntityCollection<StopDetail>();
        }
        /// <summary>
        /// After the base copy, this copies most scalar fields from copy. Po, Opr, ShiftId, Shift,
        /// StopReasonCode, StopReason, IsSplitted, UpTimeMin and the three reason-text caches keep
        /// their defaults. Reasons and details start as new empty collections rather than shared
        /// ones.
        /// </summary>
        public Stop(Stop copy)
            : base(copy)
        {
            this._stopReasonGroup = copy.StopReasonGroup;
            this._note = copy.Note;
            this._origin = copy.Origin;
            this._origine = copy.origine;
            this._shiftStart = copy.ShiftStart;
            this._shiftEndInString = copy.ShiftEndInString;
            this._shiftEnd = copy.ShiftEnd;
            this._shiftStartInString = copy.ShiftStartInString;
            this._exported = copy.Exported;
            this._user = copy.user;
            this._userRequest = copy.userRequest;
            this._mainteinerLogin = copy.mainteinerLogin;
            // _userReqToMaintLog and _maintLogToEnd are read straight from the source's fields,
            // but _startToMaintLog goes through its getter, which recomputes it.
            this._userReqToMaintLog = copy._userReqToMaintLog;
            this._startToMaintLog = copy.TimeStartStopToMaintLoggin;
            this._maintLogToEnd = copy._maintLogToEnd;
            this._detailStoppageReason = copy.detailStoppageReason;
            this._workcenters = copy.workcenters;
            this._shiftLeader = copy.ShiftLeader;
            this._numberOfOperators = copy.NumberOfOperators;
            this._reasonPrewIsNull = copy.ReasonPrewIsNull;
            this._stopActualReasons = new EntityCollection<StoppageReason>();
            this._stopDetails = new EntityCollection<StopDetail>();
        }
      
        /// <summary>
        /// Matches only another Stop with the same StoppageId; any other BaseEntity type compares
        /// false.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            bool compare = false;
            if(match is Stop)
            {
                compare = this.StoppageId == ((Stop)match).StoppageId;
            }
            return compare;
        }

        public override BaseEntity CreateClone()
        {
            return new Stop(this);
        }

        /// <summary>
        /// Equality uses StoppageId only, matching GetHashCode, so Stops sharing an id count as one
        /// entry in hash-based collections whatever their other fields hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool ret = false;
            if (obj != null &&
                obj is Stop)
            {
                ret = this.StoppageId == (obj as Stop).StoppageId;
            }
            return ret;
        }

        public override int GetHashCode()
        {
            return StoppageId.GetHashCode();
        }

        /// <summary>
        /// Reports the inherited Workcenter value, or an empty string when it is null. The name
        /// cannot be changed: the setter throws NotSupportedException.
        /// </summary>
        public string OwnerName
        {
            get
            {
                return this.Workcenter ?? string.Empty;
            }
            set
            {
                throw new NotSupportedException();
            }
        }
    }

    #region Light Stop

    /// <summary>
    /// A reduced Stop without identity overrides, reason objects or collections: the reason is a
    /// plain string, and mainteinerLogin is a non-nullable DateTime. Its ...InString properties and
    /// maintainer-time strings only store and return values; none of them is computed.
    /// </summary>
    public class StopLight : BaseTimeInterval
    {
        private string _stopReasonGroup;
        private string _note;
        private StoppageOrigin _origin;
        private string _origine;

        private Guid _shiftStart;
        private string _shiftEndInString;
        private Guid _shiftEnd;
        private string _shiftStartInString;
        private bool _exported;
        private string _user;

        private DateTime _userRequest;
        private DateTime _mainteinerLogin;
        private string _userReqToMaintLog;
        private string _startToMaintLog;
        private string _maintLogToEnd;
        private string _detailStoppageReason;
        private string _workcenters;

        #region Campi di produzione
        protected string _stopReason;
        #endregion

        private string _stopReasonGroupInString;
        private string _stopReasonCodeInString;
        
        private string _stopReasonInString;

        #region aggiunta

        [DataMember]
        public virtual string StopReason
        {
            get { return _stopReason; }
            set { _stopReason = value; }
        }
        [DataMember]
        public string detailStoppageReason
        {
            get { return _detailStoppageReason; }
            set { _detailStoppageReason = value; }
        }

        [DataMember]
        public string user
        {
            get { return _user; }
            set { _user = value; }
        }

        [DataMember]
        public string origine
        {
            get { return _origine; }
            set { _origine = value; }
        }

        /// <summary>
        /// Elenco dei workcenters separati da ";" tipo 100A;106C;432S;
        /// </summary>
        [DataMember]
        public string workcenters
        {
            get { return _workcenters; }
            set { _workcenters = value; }
        }

        public DateTime userRequest
        {
            get { return _userRequest; }
            set { _userRequest = value; }
        }

        public DateTime mainteinerLogin
        {
            get { return _mainteinerLogin; }
            set { _mainteinerLogin = value; }
        }

        public string userReqToMaintLog
        {
            get { return _userReqToMaintLog; }
            set { _userReqToMaintLog = value; }
        }

        public string startToMaintLog
        {
            get { return _startToMaintLog; }
            set { _startToMaintLog = value; }
        }

        public string maintLogToEnd
        {
            get { return _maintLogToEnd; }
            set { _maintLogToEnd = value; }
        }

        public Guid ShiftStart
        {
            get { return _shiftStart; }
            set { _shiftStart = value; }
        }

        public Guid ShiftEnd
        {
            get { return _shiftEnd; }
            set { _shiftEnd = value; }
        }

        [DataMember]
        public string ShiftStartInString
        {
            get { return _shiftStartInString; }
            set { _shiftStartInString = value; }
        }

        [DataMember]
        public string ShiftEndInString
        {
            get { return _shiftEndInString; }
            set { _shiftEndInString = value; }
        }

        public StoppageOrigin Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }
        #endregion


        [DataMember]
        public string StopReasonGroup
        {
            get { return _stopReasonGroup; }
            set { _stopReasonGroup = value; }
        }

        [DataMember]
        public string StopReasonGroupInString
        {
            get
            {
                return _stopReasonGroupInString;
            }
            set { _stopReasonGroupInString = value; }
        }

        [DataMember]
        public string StopReasonCodeInString
        {
            get
            {
                return _stopReasonCodeInString;
            }
            set { _stopReasonCodeInString = value; }
        }

        [DataMember]
        public string StopReasonInString
        {
            get
            {
                return _stopReasonInString;
            }
            set { _stopReasonInString = value; }
        }

        [DataMember]
        public string Note
        {
            get { return _note; }
            set { _note = value; }
        }

        public bool Exported
        {
            get { return _exported; }
            set { _exported = value; }
        }
        
        /// <summary>
        /// Fills the same fields as the matching Stop constructor, and origin likewise goes to
        /// origine.
        /// </summary>
        public StopLight(string workcenters, string origin, string note, DateTime StartStoppage, DateTime EndStoppage)
            : this()
        {
            this.workcenters = workcenters;
            this.origine = origin;
            this.Note = note;
            this.Start = StartStoppage;
            this.End = EndStoppage;
        }
        public StopLight()
        {
        }
    }
    #endregion


    /// <summary>
        /// Descrizione Motivo Fermo
        /// </summary>
        public class StoppageReason : BaseEntityLazyLoadable
        {
            /// <summary>
            /// Node of the stop-reason tree: Parent points up and ChildReasons points down, and
            /// Stop.SortReasonByHierarchy walks these links by ReasonCode. GroupMaintenance exposes
            /// this protected field read-only, and nothing in this class assigns it.
            /// </summary>
            protected EntityCollection<Evmelia.ObroBex.Entities.Users.Group> _groupMaintenance;

            protected EntityCollection<ReasonMaintenanceGroup> _reasonMaintenanceGroups;

            private string _reasonCode;
            private string _reasonDescription;
            private bool _enabled;
            private bool _failure;
            private bool _callMaintenance;
            private string _reasonGroup;
            private Guid _maintenenceGroup;
            /// <summary>
            /// GroupMaintenance_ and ReasonGroup_ are separate settable storage, unrelated to
            /// GroupMaintenance and ReasonGroup.
            /// </summary>
            private EntityCollection<Evmelia.ObroBex.Entities.Users.Group> _groupMaintenance_;
            private string[] _reasonGroup_;
            
            #region aggiunta
             public string ReasonColor { get; set; }

            /// <summary>
            /// Restituisce/Imposta lista dei workcenters separati da ';'
            /// ad esempio  '150B;180C;190F;...'
            /// </summary>
            public string WorkcentersCommaSeparated_          
            {                
                // Joins the stored array with ';', or returns an empty string when none is stored.
                // Input "150B;180C;" splits into "150B", "180C" and a trailing empty item, and
                // joining them restores "150B;180C;" exactly.
                get
                {
                    if (_workcenters == null)
                        return string.Empty;
                    else
                        return String.Join(Convert.ToString(';'), _workcenters);
                }

                set
                {
                    // A null or empty value is ignored, so the stored workcenters stay in place
                    // and cannot be cleared through this setter.
                    if (!string.IsNullOrEmpty(value))
                        _workcenters = value.Split(';');
                }
            }

            private string[] _workcenters;

            private System.Collections.Generic.List<MessageType> _messageTypes;
            #endregion

            protected StoppageReason _parent;

            protected EntityCollection<StoppageReason> _childReasons;

            protected StoppageReasonTypeEnum _stoppageReasonTypeEnum;
            public StoppageReasonTypeEnum StoppageReasonTypeEnum
            {
                get { return _stoppageReasonTypeEnum; }
                set { _stoppageReasonTypeEnum = value; }
            }

            #region aggiunta

            public string[] ReasonGroup_
            {
                get { return _reasonGroup_; }
                set { _reasonGroup_ = value; }
            }

            public string ReasonGroup
            {
                get { return _reasonGroup; }
                set { _reasonGroup = value; }
            }

            public Guid MaintenenceGroup
            {
                get { return _maintenenceGroup; }
                set { _maintenenceGroup = value; }
            }

            public virtual EntityCollection<Evmelia.ObroBex.Entities.Users.Group> GroupMaintenance
            {
                get { return _groupMaintenance; }
            }

            public EntityCollection<Evmelia.ObroBex.Entities.Users.Group> GroupMaintenance_
            {
                get { return _groupMaintenance_; }
                set { _groupMaintenance_ = value; }
            }

            public virtual EntityCollection<ReasonMaintenanceGroup> ReasonMaintenanceGroups
            {
                get { return _reasonMaintenanceGroups; }
                set { _reasonMaintenanceGroups = value; }
            }

            public System.Collections.Generic.List<MessageType> MessageTypes
            {
                get { return _messageTypes; }
                set { _messageTypes = value; }
            }
            #endregion

            public virtual StoppageReason Parent
            {
                get { return _parent; }
                set { _parent = value; }
            }
            
            public string ReasonCode
            {
                get { return _reasonCode; }
                set { _reasonCode = value; }
            }

            public string ReasonDescription
            {
                get { return _reasonDescription; }
                set { _reasonDescription = value; }
            }

            public virtual EntityCollection<StoppageReason> ChildReasons
            {
                get { return _childReasons; }
                set { _childReasons = value; }
            }

            public bool Enabled
            {
                get { return _enabled; }
                set { _enabled = value; }
            }

            public bool Failure
            {
                get { return _failure; }
                set { _failure = value; }
            }

            public bool CallMaintenance
            {
                get { return _callMaintenance; }
                set { _callMaintenance = value; }
            }

            private short _priority;

            public short Priority
            {
                get { return _priority; }
                set { _priority = value; }
            }

            /// <summary>
            /// Sets each child's Parent to this node, then adopts the passed collection itself as
            /// ChildReasons, so later edits to that collection change this node's children.
            /// Children replaced this way keep their old Parent link, and a null collection throws
            /// at the foreach.
            /// </summary>
            public void AddChilds(EntityCollection<StoppageReason> childs)
            {
                foreach (StoppageReason r in childs)
                {
                    r._parent = this;
                }
                this._childReasons = childs;
            }

            public void AddChild(StoppageReason r)
            {
                // The collection may be null after RemoveChilds or after removing the last child,
                // so it is recreated here.
                if(this._childReasons == null) this._childReasons = new EntityCollection<StoppageReason>();
                r._parent = this;               
                this._childReasons.Add(r);
            }

            /// <summary>
            /// Clearing before dropping the reference also empties the collection for anyone else
            /// holding it, such as a caller that passed it to AddChilds. Removed children keep
            /// their Parent link.
            /// </summary>
            public void RemoveChilds()
            {
                if (this._childReasons != null)
                    this._childReasons.Clear();
                this._childReasons = null;
            }

            public void RemoveChild(StoppageReason r)
            {
                if (_childReasons != null)
                {
                    this._childReasons.Remove(r);
                    // Removing the last child sets ChildReasons to null, so readers must handle
                    // null as well as an empty collection.
                    if (this._childReasons.Count == 0)
                    {
                        this._childReasons.Clear();
                        this._childReasons = null;
                    }
                }
            }

            /// <summary>
            /// A new node starts with an empty child collection and no Parent.
            /// </summary>
            public StoppageReason()
            {
                this._childReasons = new EntityCollection<StoppageReason>();
            }

            public StoppageReason(string code, string group, string desc)
                : this()
            {
                this._reasonCode = code;
                this._reasonGroup = group;
                this._reasonDescription = desc;
            }

            /// <summary>
            /// Copies only the code, description, group and the Enabled, Failure and
            /// CallMaintenance flags. The copy has no Parent and no children, and priority, reason
            /// type, maintenance group, colour, workcenters and message types stay at their
            /// defaults.
            /// </summary>
            public StoppageReason(StoppageReason r)
                : this()
            {
                this._reasonCode = r.ReasonCode;
                this._reasonDescription = r.ReasonDescription;
                this._enabled = r.Enabled;
                this._failure = r.Failure;
                this._callMaintenance = r.CallMaintenance;
                this._reasonGroup = r.ReasonGroup;
                this._parent = null;
            }
    }
}
