/*
 * Maps each SyncFunction value to a fixed text code for the sync database and maps those codes
 * back. The two switches pair the same constants, so every listed value round-trips unchanged. An
 * unlisted enum value is written as "NONE", and "NONE" or any unknown text is read back as None.
 * The state-change codes carry the SyncFunction values that OprStatusConverter turns into
 * OprStatus. objectSyncFunction is a separate holder for a raw function string and does no mapping
 * of its own.
 */
namespace Evmelia.ObroBex.Entities.Sync.ApplicationEnums
{
    public class SyncFunctionEnum
    {
        /// <summary>
        /// Written for SyncFunction.None and any value missing from the write switch. Reading it
        /// back relies on the default branch of DbToSyncFunctionEnum, because it has no case of its
        /// own there.
        /// </summary>
        private const string DB_SYNC_FUNCTION_NONE = "NONE";
        private const string DB_SYNC_FUNCTION_PO_NEW = "NEW_PO";
        private const string DB_SYNC_FUNCTION_PO_UPDATE = "UPDATE_PO";
        private const string DB_SYNC_FUNCTION_OPR_UPDATE_WORKCENTER = "UPDATE_OPR_WORKCENTER";
        #region States changes ###
        /// <summary>
        /// One code for each production-order state change. Each must stay distinct from the
        /// others, since the read switch needs unique case labels and the text is the only thing
        /// that identifies the target state.
        /// </summary>
        private const string DB_SYNC_FUNCTION_PO_UPDATE_TO_RELEASED = "UPDATE_PO_TO_RIL";
        private const string DB_SYNC_FUNCTION_PO_UPDATE_TO_PROC = "UPDATE_PO_TO_INPR";
        private const string DB_SYNC_FUNCTION_PO_UPDATE_TO_SUSPEND = "UPDATE_PO_TO_SUSP";
        private const string DB_SYNC_FUNCTION_PO_UPDATE_TO_CLOSE = "UPDATE_PO_TO_CLOS";
        private const string DB_SYNC_FUNCTION_PO_UPDATE_TO_WAIT = "UPDATE_PO_TO_WAIT";
        private const string DB_SYNC_FUNCTION_PO_UPDATE_TO_SEQUENCING = "UPDATE_PO_TO_SEQU";
        private const string DB_SYNC_FUNCTION_PO_UPDATE_TO_READY = "UPDATE_PO_TO_REDY";
        private const string DB_SYNC_FUNCTION_PO_UPDATE_TO_DELETE = "UPDATE_PO_TO_DELE";
        private const string DB_SYNC_FUNCTION_PO_UPDATE_TO_FINISHED = "UPDATE_PO_TO_FNSH";

        #endregion

        # region Batch Movements ###
        /// <summary>
        /// Codes for batch creation and batch consumption movements.
        /// </summary>
        private const string DB_SYNC_FUNCTION_BATCH_NEW = "BATCH_NEW";
        private const string DB_SYNC_FUNCTION_BATCH_CONSUMPTION = "BATCH_CONSUMPTION";
        #endregion

        #region Verification ###
        /// <summary>
        /// Verification codes. "BATCH_VER_DELETE" is a shortened form of the delete code, and the
        /// read switch must match it exactly.
        /// </summary>
        private const string DB_SYNC_FUNCTION_BATCH_VERIFICATION = "BATCH_VERIFICATION";
        private const string DB_SYNC_FUNCTION_BATCH_VERIFICATION_DELETE = "BATCH_VER_DELETE";
        #endregion

        #region Stoppages ###
        /// <summary>
        /// Codes for stoppage start and stoppage update events.
        /// </summary>
        private const string DB_SYNC_FUNCTION_STOPPAGE_START = "STOPPAGE_START";
        private const string DB_SYNC_FUNCTION_STOPPAGE_UPDATE = "STOPPAGE_UPDATE";
        #endregion

        /// <summary>
        /// Code for inserting a quality-check record, mapped to SyncFunction.QlcNew.
        /// </summary>
        private const string DB_SYNC_FUNCTION_QLC_NEW = "QUALITY_CHECK_INSERT";

        /// <summary>
        /// Codes for a batch leaving and entering the warehouse system.
        /// </summary>
        private const string DB_SYNC_FUNCTION_BATCH_WMS_EXIT = "BATCH_WMS_EXIT";
        private const string DB_SYNC_FUNCTION_BATCH_WMS_ENTER = "BATCH_WMS_ENTER";

        /// <summary>
        /// Codes for changes to a batch's heat and issue attributes.
        /// </summary>
        private const string DB_SYNC_FUNCTION_BATCH_HEAT_CHANGED = "BATCH_HEAT_CHANGED";
        private const string DB_SYNC_FUNCTION_BATCH_ISSUE_CHANGED = "BATCH_ISSUE_CHANGED";

        /// <summary>
        /// Returns the text code for the value. Adding a new SyncFunction needs a constant, a case
        /// here and a matching case in DbToSyncFunctionEnum; without the read case, the new code
        /// would come back as None.
        /// </summary>
        public static string SyncFunctionEnumToDb(SyncFunction value)
        {
            switch (value)
            {
                case SyncFunction.NewPo:
                    return DB_SYNC_FUNCTION_PO_NEW;
                
                case SyncFunction.UpdatePo:
                    return DB_SYNC_FUNCTION_PO_UPDATE;
                
                case SyncFunction.UpdateOprWorkcenter:
                    return DB_SYNC_FUNCTION_OPR_UPDATE_WORKCENTER;
                #region #### PO STATE CHANGED ####
                // Each state-change value has its own code, so Released and Ready stay separate
                // here, unlike in the old-database status codes.
                case SyncFunction.UpdatePoToReleased:
                    return DB_SYNC_FUNCTION_PO_UPDATE_TO_RELEASED;
               
                case SyncFunction.UpdatePoToInProc:
                    return DB_SYNC_FUNCTION_PO_UPDATE_TO_PROC;
                
                case SyncFunction.UpdatePoToSuspend:
                    return DB_SYNC_FUNCTION_PO_UPDATE_TO_SUSPEND;
                
                case SyncFunction.UpdatePoToClosed:
                    return DB_SYNC_FUNCTION_PO_UPDATE_TO_CLOSE;
                
                case SyncFunction.UpdatePoToWaiting:
                    return DB_SYNC_FUNCTION_PO_UPDATE_TO_WAIT;
                
                case SyncFunction.UpdatePoToSequencing:
                    return DB_SYNC_FUNCTION_PO_UPDATE_TO_SEQUENCING;
                
                case SyncFunction.UpdatePoToReady:
                    return DB_SYNC_FUNCTION_PO_UPDATE_TO_READY;
                
                case SyncFunction.UpdatePoToDelete:
                    return DB_SYNC_FUNCTION_PO_UPDATE_TO_DELETE;
                
                case SyncFunction.UpdatePoToFinished:
                    return DB_SYNC_FUNCTION_PO_UPDATE_TO_FINISHED;
                
                #endregion
                case SyncFunction.BatchNew:
                    return DB_SYNC_FUNCTION_BATCH_NEW;
                
                case SyncFunction.BatchConsumption:
                    return DB_SYNC_FUNCTION_BATCH_CONSUMPTION;
                
                case SyncFunction.BatchVerification:
                    return DB_SYNC_FUNCTION_BATCH_VERIFICATION;
                
                case SyncFunction.BatchVerificationDelete:
                    return DB_SYNC_FUNCTION_BATCH_VERIFICATION_DELETE;
                
                case SyncFunction.StoppageStart:
                    return DB_SYNC_FUNCTION_STOPPAGE_START;
                
                case SyncFunction.StoppageUpdate:
                    return DB_SYNC_FUNCTION_STOPPAGE_UPDATE;
                
                case SyncFunction.QlcNew:
                    return DB_SYNC_FUNCTION_QLC_NEW;
                
                case SyncFunction.BatchWmsExit:
                    return DB_SYNC_FUNCTION_BATCH_WMS_EXIT;
                
                case SyncFunction.BatchWmsEnter:
                    return DB_SYNC_FUNCTION_BATCH_WMS_ENTER;
                
                case SyncFunction.BatchHeatChanged:
                    return DB_SYNC_FUNCTION_BATCH_HEAT_CHANGED;
                
                case SyncFunction.BatchIssueChanged:
                    return DB_SYNC_FUNCTION_BATCH_ISSUE_CHANGED;

                // Covers SyncFunction.None and any value not listed above.
                default:
                    return DB_SYNC_FUNCTION_NONE;
            }
        }
        /// <summary>
        /// Casts value to string and matches it exactly, with no trimming or case folding. A padded
        /// or lower-case "new_po" therefore gives None. A null value gives None, but a non-string
        /// value such as DBNull throws InvalidCastException at the cast.
        /// </summary>
        public static SyncFunction DbToSyncFunctionEnum(object value)
        {
            switch ((string)value)
            {
                case DB_SYNC_FUNCTION_PO_NEW:
                    return SyncFunction.NewPo;
                
                case DB_SYNC_FUNCTION_PO_UPDATE:
                    return SyncFunction.UpdatePo;
                
                case DB_SYNC_FUNCTION_OPR_UPDATE_WORKCENTER:
                    return SyncFunction.UpdateOprWorkcenter;
                #region ### PO STATE changed ###
                case DB_SYNC_FUNCTION_PO_UPDATE_TO_RELEASED:
                    return SyncFunction.UpdatePoToReleased;
                
                case DB_SYNC_FUNCTION_PO_UPDATE_TO_PROC:
                    return SyncFunction.UpdatePoToInProc;
                
                case DB_SYNC_FUNCTION_PO_UPDATE_TO_SUSPEND:
                    return SyncFunction.UpdatePoToSuspend;
                
                case DB_SYNC_FUNCTION_PO_UPDATE_TO_CLOSE:
                    return SyncFunction.UpdatePoToClosed;
                
                case DB_SYNC_FUNCTION_PO_UPDATE_TO_WAIT:
                    return SyncFunction.UpdatePoToWaiting;
                
                case DB_SYNC_FUNCTION_PO_UPDATE_TO_SEQUENCING:
                    return SyncFunction.UpdatePoToSequencing;
                
                case DB_SYNC_FUNCTION_PO_UPDATE_TO_READY:
                    return SyncFunction.UpdatePoToReady;
                
                case DB_SYNC_FUNCTION_PO_UPDATE_TO_DELETE:
                    return SyncFunction.UpdatePoToDelete;
                
                case DB_SYNC_FUNCTION_PO_UPDATE_TO_FINISHED:
                    return SyncFunction.UpdatePoToFinished;
                
                #endregion ### PO STATE changed ###
                case DB_SYNC_FUNCTION_BATCH_NEW:
                    return SyncFunction.BatchNew;
                
                case DB_SYNC_FUNCTION_BATCH_CONSUMPTION:
                    return SyncFunction.BatchConsumption;
                
                case DB_SYNC_FUNCTION_BATCH_VERIFICATION:
                    return SyncFunction.BatchVerification;
                
                case DB_SYNC_FUNCTION_BATCH_VERIFICATION_DELETE:
                    return SyncFunction.BatchVerificationDelete;
                
                case DB_SYNC_FUNCTION_STOPPAGE_START:
                    return SyncFunction.StoppageStart;
                
                case DB_SYNC_FUNCTION_STOPPAGE_UPDATE:
                    return SyncFunction.StoppageUpdate;
                
                case DB_SYNC_FUNCTION_QLC_NEW:
                    return SyncFunction.QlcNew;
                
                case DB_SYNC_FUNCTION_BATCH_WMS_EXIT:
                    return SyncFunction.BatchWmsExit;
                
                case DB_SYNC_FUNCTION_BATCH_WMS_ENTER:
                    return SyncFunction.BatchWmsEnter;
                
                case DB_SYNC_FUNCTION_BATCH_HEAT_CHANGED:
                    return SyncFunction.BatchHeatChanged;
                
                case DB_SYNC_FUNCTION_BATCH_ISSUE_CHANGED:
                    return SyncFunction.BatchIssueChanged;
                
                default:
                    return SyncFunction.None;
            }
        }
    }

    /// <summary>
    /// Wraps a single function string with a read/write property. The text is stored as given and
    /// is never checked against the SyncFunctionEnum codes.
    /// </summary>
    public class objectSyncFunction
    { 
        public string Function
        {
            set { _function = value; }
            get { return _function; }
        }
        /// <summary>
        /// The "" default is always overwritten by the only constructor, so passing null leaves the
        /// field null.
        /// </summary>
        private string _function = "";

        public objectSyncFunction(string f)
        { 
            _function = f;
        }
    }
}
