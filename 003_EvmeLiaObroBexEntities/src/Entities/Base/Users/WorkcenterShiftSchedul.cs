/*
 * Models one scheduled occurrence of a workcenter shift on a calendar date. Alongside it sit a
 * month number and name pair and a grouped row keyed by year, month, week, day, shift id and
 * workcenter. A schedule entry takes its start and end from overrides set with SetFromDate and
 * SetToDate when present. Otherwise they come from Date combined with the linked WorkcenterShift's
 * start and end hour and minute. NumberOfWeek derives from that start, equality looks at
 * workcenter name, shift id and date, and a clone carries only those three values.
 */
using System;
using Evmelia.ObroBex.Entities.Users;
using System.Globalization;


namespace Evmelia.ObroBex.Entities.Base.Users
{
    #region -- WorkcenterShiftSchedul --

    public class MonthEntity
    {

        public int MonthNumber { get; set; }
        public string MonthName { get; set; }

        public MonthEntity(int number, string name)
        {
            this.MonthNumber = number;
            this.MonthName = name;
        }
    }

    public class WorkcenterShiftSchedul : BaseEntity
    {
        private string _wrkName;
        private DateTime _date;
        DateTime? _fromdate = null;
        private WorkcenterShift _wcShift;
        DateTime? _todate = null;
        private Guid _wcShiftId;
        private string _shiftInString;

        public string ShiftInString
        {
            get { return _shiftInString; }
            set { _shiftInString = value; }
        }

        private int _numberOfWeek;

        public string WrkName
        {
            get { return _wrkName; }
            set { _wrkName = value; }
        }

        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public Guid WorkcenterShiftId
        {
            get { return _wcShiftId; }
            set { _wcShiftId = value; }
        }

        public WorkcenterShift WorkcenterShift
        {
            get { return _wcShift; }
            set { _wcShift = value; }
        }

        /// <summary>
        /// A non-null value overrides the computed start, and passing null brings the computed
        /// value back.
        /// </summary>
        public void SetFromDate(DateTime? datetime)
        {
            _fromdate = datetime;
        }


        public DateTime? FromDate
        {
            get
            {
                if (_fromdate != null)
                    return _fromdate;
                // Without an override, the start is Date's day at the shift's start hour and
                // minute, with zero seconds. An hour or minute outside 0-23 or 0-59 makes the
                // DateTime constructor throw ArgumentOutOfRangeException.
                if (this.WorkcenterShift != null)
                    return new DateTime(Date.Year, Date.Month, Date.Day, (int)WorkcenterShift.HourStart, (int)WorkcenterShift.MinuteStart, 0);
                else
                    return null;
            }
        }

        public void SetToDate(DateTime? datetime)
        {
            _todate = datetime;
        }

        public DateTime? ToDate
        {
            get
            {
                if (_todate != null)
                    return _todate;

                // For example, a 22:00 to 06:00 shift on day D starts at 22:00 on D; the end is
                // first built as 06:00 on D, found earlier than the start, and moved to 06:00 on
                // D+1. Because FromDate may be an override, a start override later than the
                // computed end also pushes the end forward a day.
                DateTime workcenterShiftEndDate;

                if (this.WorkcenterShift != null)
                {
                    workcenterShiftEndDate = new DateTime(Date.Year, Date.Month, Date.Day, (int)WorkcenterShift.HourEnd, (int)WorkcenterShift.MinuteEnd, 0);

                    //Se la data di fine di 1 turno è inferiore alla data di inizio aggiugno 1 giorno alla data di fine
                    //Ciò accade sui turni notturni che possono andare oltre la mezzanotte.
                    if (FromDate != null && workcenterShiftEndDate < FromDate)
                        workcenterShiftEndDate = workcenterShiftEndDate.AddDays(1);

                    return workcenterShiftEndDate;
                }
                else
                    return null;

            }
        }

        public int NumberOfWeek
        {
            get
            {
                // Weeks start on Monday, and week 1 is the first week with at least four days in
                // the year, counted by the current culture's calendar. With no start time, the
                // week is 1.
                if (FromDate != null)
                {
                    CultureInfo currentCI = System.Globalization.CultureInfo.CurrentCulture;
                    _numberOfWeek = currentCI.Calendar.GetWeekOfYear(FromDate.Value, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                }
                else
                {
                    _numberOfWeek = 1;
                }

                return _numberOfWeek;
            }

        }

        public WorkcenterShiftSchedul()
            : base()
        {

        }

        /// <summary>
        /// Only name, date and shift id are copied, so the copy has no WorkcenterShift, overrides
        /// or ShiftInString. Its FromDate, ToDate and NumberOfWeek therefore fall back to null,
        /// null and 1.
        /// </summary>
        public WorkcenterShiftSchedul(WorkcenterShiftSchedul copy)
            : this()
        {
            WrkName = copy.WrkName;
            Date = copy.Date;
            WorkcenterShiftId = copy.WorkcenterShiftId;
        }

        /// <summary>
        /// Two entries are equal when name, shift id and date all match; the time overrides, the
        /// linked shift and ShiftInString are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool res = false;

            if ((obj != null) && (obj is WorkcenterShiftSchedul))
            {
                if (((WorkcenterShiftSchedul)obj).WrkName == WrkName && ((WorkcenterShiftSchedul)obj).WorkcenterShiftId == WorkcenterShiftId && ((WorkcenterShiftSchedul)obj).Date == Date)
                    res = true;
                else
                    res = false;
            }

            return res;
        }

        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        public override BaseEntity CreateClone()
        {
            return Clone();
        }

        public WorkcenterShiftSchedul Clone()
        {
            return new WorkcenterShiftSchedul(this);
        }

        public override string ToString()
        {
            return string.Empty;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class WorkcenterShiftSchedulGrouped : BaseEntity
    {
        public int Month { get; set; }
        public int Year { get; set; }
        public int Day { get; set; }
        public int Week { get; set; }
        public Guid ShiftId { get; set; }
        public string WcName { get; set; }

    }

    #endregion

}
