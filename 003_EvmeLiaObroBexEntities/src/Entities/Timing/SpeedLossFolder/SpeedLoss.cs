/*
 * Holds one speed-loss record for a workcenter: its time span, measured and theoretical speed,
 * shift and production references, and its loss reasons. The reasons come as a flat list of
 * SpeedLossReason items linked by ParentCode. SortReasonByHierarchyRicorsiveFunction rebuilds them
 * into one parent-to-child chain and publishes it as StopActualReasons. The private _sortedReasons
 * list carries that chain across the recursive calls.
 */
using System;
using System.Linq;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Common;

namespace Evmelia.ObroBex.Entities.Timing.SpeedLossFolder
{
    /// <summary>
    /// definisce la classe di perdite di velocità
    /// </summary>
    public class SpeedLoss:BaseEntity
    {
        #region costruttore se la classe di perdita è vuota
        public SpeedLoss()
        {
            
        }
        #endregion

        #region Proprietà

        /// <summary>
        /// La Classe di perdita
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Provenienza unità operativa
        /// </summary>
        public string Workcenter { get; set; }

        /// <summary>
        /// Data di inizio
        /// </summary>
        public DateTime Start { get; set; }

        /// <summary>
        /// Data di fine
        /// </summary>
        public DateTime? End { get; set; }


        public string ExReasonGroup { get; set; }
        

        public string ExReasonCode { get; set; }



        public string Origin { get; set; }


        public string Note { get; set; }

       
        public Guid StartShiftId { get; set; }
       

        public string StartShiftInString { get; set; }
       

        public Guid EndShiftId { get; set; }


        public string EndShiftInString { get; set; }
        

        public decimal Speed { get; set; }


        public decimal? TheoricalSpeed { get; set; }
        

        /// <summary>
        /// ordine di produzione
        /// </summary>
        public string Po { get; set; }


        /// <summary>
        /// Product Code
        /// </summary>
        public string ProductCode { get; set; }
        

        /// <summary>
        /// Intervallo di tempo calcolato in minuti
        /// </summary>
        public int TimeIntervalHourMin
        {
            // Returns the minutes from Start to End, or from Start to the local clock while End is
            // unset, so an open loss grows on every read. Convert.ToInt32 rounds to the nearest
            // integer with halves going to even: Start 10:00 and End 11:30:40 give 90.67, returned
            // as 91.
            get
            {
                if (this.End.HasValue)
                {
                    DateTime end = Convert.ToDateTime(End);
                    return Convert.ToInt32((end - Start).TotalMinutes);
                }
                else
                    return Convert.ToInt32((DateTime.Now - Start).TotalMinutes);                
            }
        }


        /// <summary>
        /// Motivi di perdita in ordine di importanza
        /// </summary>
        public EntityCollection<SpeedLossReason> StopActualReasons { get; set; }
        

        #endregion

        #region Metodi

        /// <summary>
        /// Accumulates the chain built by the recursive sort. Nothing clears it, so a second call
        /// continues from the reason the list already ends with.
        /// </summary>
        private EntityCollection<SpeedLossReason> _sortedReasons = new EntityCollection<SpeedLossReason>();

        #region metodi

        /// <summary>
        /// Scans resList from index i for the reason whose ParentCode equals the ReasonCode of the
        /// last stored reason; while nothing is stored that code is null, which picks a root. Each
        /// match is appended and the scan restarts at index 0. Example: [B parent A, A no parent, C
        /// parent B] yields A, B, C. The recursion stops when a whole pass finds no match, and
        /// reasons off that single chain are not included.
        /// </summary>
        public void SortReasonByHierarchyRicorsiveFunction(EntityCollection<SpeedLossReason> resList, int i )
        {           

            if (i < resList.Count)
            {
                if (resList[i].ParentCode == (_sortedReasons.Any() ? _sortedReasons.Last().ReasonCode : null))
                {
                   this._sortedReasons.Add(resList[i]);                
                   // Setting i to -1 makes the recursive call with i + 1 restart the scan at index
                   // 0.
                   i = -1;
                }
                SortReasonByHierarchyRicorsiveFunction(resList, i + 1);
            }
            // Runs at every recursion level, so the property ends up referencing the shared
            // _sortedReasons list itself.
            StopActualReasons = _sortedReasons;
        }

        #endregion

        #endregion
    }
}
