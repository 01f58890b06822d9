/*
 * Converts operation statuses between three forms: the short status codes of the old database, the
 * OprStatus enum, and the SyncFunction state-change values. The mappings are not one-to-one, so a
 * round trip can change a value. "RIL." is written for both Released and Ready but always read
 * back as Ready. "CONF" stands for both Finished and Closed, and only the separate uncompleted
 * flag tells them apart. Unknown codes throw when read from either the old database or a
 * SyncFunction. Unlisted statuses become an empty string when written to the old database, or
 * UpdatePoToReady when turned into a SyncFunction.
 */
using System;
using System.Linq;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.ApplicationEnums;


namespace Evmelia.ObroBex.Entities.Sync.ApplicationEnums
{
    public class OprStatusConverter
    {
        private const string OLD_DB_OPR_STATUS_RELEASED = "RIL.";
        private const string OLD_DB_OPR_STATUS_WAITING = "INPR";
        private const string OLD_DB_OPR_STATUS_INPROC = "INLV";
        private const string OLD_DB_OPR_STATUS_INPROC_02 = "CONP";
        private const string OLD_DB_OPR_STATUS_SUSPENDED = "SOSP";
        private const string OLD_DB_OPR_STATUS_FINISHED = "CONF";
        private const string OLD_DB_OPR_STATUS_READY = "RIL.";

        #region Convert from OLD DB to NEW Enums
        /// <summary>
        /// Trims and upper-cases the code before matching, so " conf" matches "CONF". A null state
        /// throws when Trim is called. Any code that is not listed throws an Exception whose
        /// message holds the raw state and the flag.
        /// </summary>
        public static OprStatus ToNewObrobexOprStatus(string state, bool uncompleted)
        {
            switch (state.Trim().ToUpper())
            {
                case OLD_DB_OPR_STATUS_RELEASED: return OprStatus.Ready;
                case OLD_DB_OPR_STATUS_WAITING: return OprStatus.Waiting;
                case OLD_DB_OPR_STATUS_INPROC:
                case OLD_DB_OPR_STATUS_INPROC_02: return OprStatus.InProcess;
                case OLD_DB_OPR_STATUS_SUSPENDED: return OprStatus.Suspended;
                // The same "CONF" code splits on the flag: with uncompleted true it becomes
                // Closed, with false it becomes Finished. This reverses the flag that
                // OprStatusToOldDb sets for Closed.
                case OLD_DB_OPR_STATUS_FINISHED:
                    if (uncompleted)
                        return OprStatus.Closed;
                    else
                        return OprStatus.Finished;
                default: throw new Exception("Old Obrobex opr status not managed, state: " + state + " uncompleted: " + uncompleted.ToString());
            }
        }
        /// <summary>
        /// Uses the same mapping as the overload above, except that "CONF" always becomes Closed.
        /// seqnumsel only appears in the error message for an unknown code.
        /// </summary>
        public static OprStatus ToNewObrobexOprStatus(string state, string seqnumsel)
        {
            switch (state.Trim().ToUpper())
            {
                case OLD_DB_OPR_STATUS_RELEASED: return OprStatus.Ready;
                case OLD_DB_OPR_STATUS_WAITING: return OprStatus.Waiting;
                case OLD_DB_OPR_STATUS_INPROC:
                case OLD_DB_OPR_STATUS_INPROC_02: return OprStatus.InProcess;
                case OLD_DB_OPR_STATUS_SUSPENDED: return OprStatus.Suspended;
                case OLD_DB_OPR_STATUS_FINISHED: return OprStatus.Closed;
                default: throw new Exception("Old Obrobex opr status not managed, state: " + state + " seq_num_sel: " + seqnumsel);
            }
        }
        #endregion

        #region Convert from NEW to OLD DB Enums
        /// <summary>
        /// Both Released and Ready write "RIL.". InProcess always writes "INLV", so "CONP" is never
        /// produced. Closed writes "CONF" and sets uncompleted to true, while Finished writes
        /// "CONF" with it false. Statuses not listed, such as Sequencing or Delete, return an empty
        /// string with uncompleted false.
        /// </summary>
        public static string OprStatusToOldDb(OprStatus state, out bool uncompleted)
        {
            string ret = string.Empty;
            uncompleted = false;
            switch (state)
            {
                case OprStatus.Released: ret = OLD_DB_OPR_STATUS_RELEASED; break;
                case OprStatus.Waiting: ret = OLD_DB_OPR_STATUS_WAITING; break;
                case OprStatus.InProcess: ret = OLD_DB_OPR_STATUS_INPROC; break;
                case OprStatus.Suspended: ret = OLD_DB_OPR_STATUS_SUSPENDED; break;
                case OprStatus.Finished: ret = OLD_DB_OPR_STATUS_FINISHED; break;
                case OprStatus.Ready: ret = OLD_DB_OPR_STATUS_RELEASED; break;
                case OprStatus.Closed: ret = OLD_DB_OPR_STATUS_FINISHED; uncompleted = true; break;
            }
            return ret;
        }
        /// <summary>
        /// Drops the uncompleted flag, so Closed and Finished both come out as "CONF" and cannot be
        /// told apart afterwards.
        /// </summary>
        public static string OprStatusToOldDb(OprStatus state)
        {
            bool uncompleted = false;
            return OprStatusToOldDb(state, out uncompleted);
        }
        #endregion

        #region Convert from SyncFunction to NEW Enums
        /// <summary>
        /// UpdatePoToReleased and UpdatePoToReady both map to Ready. Any SyncFunction outside the
        /// state-change set, such as NewPo or BatchNew, throws.
        /// </summary>
        public static OprStatus ToNewObrobexOprStatus(SyncFunction oldstatus)
        {
            switch (oldstatus)
            {
                case SyncFunction.UpdatePoToReleased: 
                case SyncFunction.UpdatePoToReady: return OprStatus.Ready;
                case SyncFunction.UpdatePoToSequencing: return OprStatus.Sequencing;
                case SyncFunction.UpdatePoToWaiting: return OprStatus.Waiting;
                case SyncFunction.UpdatePoToInProc: return OprStatus.InProcess;
                case SyncFunction.UpdatePoToSuspend: return OprStatus.Suspended;
                case SyncFunction.UpdatePoToClosed: return OprStatus.Closed;
                case SyncFunction.UpdatePoToFinished: return OprStatus.Finished;
                case SyncFunction.UpdatePoToDelete: return OprStatus.Delete;
                default: throw new Exception("New ObrobexNet opr status not managed, SyncFunction: " + oldstatus.ToString());
            }
        }
        #endregion

        #region Convert from NEW Enums to SyncFunction
        /// <summary>
        /// Each listed status gets its own SyncFunction, and any other status falls back to
        /// UpdatePoToReady. Passing Released through this method and then back through the
        /// SyncFunction overload above returns Ready, not Released.
        /// </summary>
        public static SyncFunction ToSyncFunction(OprStatus newstatus)
        {
            switch (newstatus)
            {
                case OprStatus.Released: return SyncFunction.UpdatePoToReleased;
                case OprStatus.Ready: return SyncFunction.UpdatePoToReady;
                case OprStatus.Sequencing: return SyncFunction.UpdatePoToSequencing;
                case OprStatus.Waiting: return SyncFunction.UpdatePoToWaiting;
                case OprStatus.InProcess: return SyncFunction.UpdatePoToInProc;
                case OprStatus.Suspended: return SyncFunction.UpdatePoToSuspend;
                case OprStatus.Closed: return SyncFunction.UpdatePoToClosed;
                case OprStatus.Finished: return SyncFunction.UpdatePoToFinished;
                case OprStatus.Delete: return SyncFunction.UpdatePoToDelete;
                default: return SyncFunction.UpdatePoToReady;
            }
        }
        #endregion
    }
}
