/*
 * Holds a snapshot of one workcenter's working time for a shift: state flags, the current stop,
 * the planned, operating, break, work and stoppage durations, OOE, availability and speeds. All
 * values are set from outside. The class only derives display names from Wrk and minute strings
 * from the stored TimeSpans.
 */
using System;
using Evmelia.ObroBex.Entities.Admin.WorkCenter;

namespace Evmelia.ObroBex.Entities.Timing.Stoppage
{
    /// <summary>
    /// Rappresenta le informazioni relative al worktime di un x macchina in un determinato
    /// momento (riferimento [date], [fromDate]) per un turno specificato ([shiftFromDate], [shiftToDate])
    /// </summary>
    public class WcWorkingTime : BaseEntity
    {
        public Admin.WorkCenter.Workcenter Wrk { get; set; }

        /// <summary>
        /// Both name properties return an empty string when no Workcenter object is attached.
        /// </summary>
        public string Workcenter
        {
            get { return Wrk == null ? string.Empty : Wrk.Name; }
        }

        public string WorkcenterAndDescription
        {
            get { return Wrk == null ? string.Empty : Wrk.NameDescription; }
        }

        public DateTime Date { get; set; }

        public string StoppageReason { get; set; }

        public Stop Stoppage { get; set; }

        public string StoppageTime { get; set; }

        public bool WorkcenterIsStoppage { get; set; }

        public bool IsInMantineance { get; set; }

        public bool OperatorIsLogged { get; set; }

        public string Operator { get; set; }

        public string Shift { get; set; }

        public DateTime? FromDate { get; set; }

        public DateTime? ToDate { get; set; }

        public DateTime? ShiftFromDate { get; set; }

        public DateTime ShiftToDate { get; set; }

        public TimeSpan PlannedProductionTime { get; set; }

        public TimeSpan OperationgTime { get; set; }

        public TimeSpan BreakTime { get; set; }

        public TimeSpan TotalWorkTime { get; set; }

        public TimeSpan TotalStoppageTime { get; set; }

        public TimeSpan EndScale { get; set; }

        public double OOE { get; set; }

        public double Availability { get; set; }

        public bool NotIncludeNotOperationStoppage { get; set; }

        /// <summary>
        /// With NotIncludeNotOperationStoppage set, the full stoppage minutes are shown; otherwise
        /// break time is subtracted first through StopBreakTimeValue. Example: 75 stoppage minutes
        /// and 30 break minutes give "75" or "45" respectively.
        /// </summary>
        public string StopTimeValue
        {
            get
            {
                if (NotIncludeNotOperationStoppage)
                    return Math.Round(TotalStoppageTime.TotalMinutes, 0).ToString();
                else
                    return StopBreakTimeValue;
            }
        }

        public string StopBreakTimeValue
        {
            // The result goes negative when break time exceeds stoppage time. Rounding to whole
            // minutes uses the midpoint-to-even default of Math.Round.
            get { return Math.Round(TotalStoppageTime.TotalMinutes - BreakTime.TotalMinutes, 0).ToString(); }
        }

        public string WorkTimeValue
        {
            get { return Math.Round(TotalWorkTime.TotalMinutes, 0).ToString(); }
        }

        public double SpeedMax { get; set; }

        public double SpeedAvg { get; set; }

        public double SpeedTheor { get; set; }

        public double Speed { get; set; }

        public short StopMinuteTime { get; set; }

        public WcWorkingTime()
        {
        }
    }
}
