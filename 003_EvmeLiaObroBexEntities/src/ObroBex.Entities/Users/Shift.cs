/*
 * Models a work shift whose start, end, second start/end pair and break are stored as text. In
 * that text the first two characters are the hour and the fourth and fifth are the minute, as in
 * 22:30. The text is turned on demand into hours, minutes, minutes since midnight and TimeSpans. A
 * start later in the day than the end means the shift crosses midnight, which DayEnd,
 * FullTimeRange and GetShiftDT each account for. HourStart and MinuteStart can be overridden with
 * explicit values, while every other hour and minute is parsed from the text on each read.
 * Equality and hashing use IdShift.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Evmelia.ObroBex.Entities.Users
{
    public class Shift : BaseEntity
    {
        public string WorkcenterArea { get; set; }

        private Guid _shiftId;
        private byte _shiftCode;
        private string _start;
        private string _end;
        private string _startLD;
        private string _endLD;
        private string _startBreak;
        private string _endBreak;
        private bool _enabled;
        private int _coloreInt;

        /// <summary>
        /// When set, these replace the hour and minute parsed from Start; while they are null, the
        /// getters read Start.
        /// </summary>
        private short? _hourStart = null;
        private short? _minuteStart = null;

        /// <summary>
        /// Unpacks the stored integer as a 32-bit ARGB value; the default 0 gives fully transparent
        /// black.
        /// </summary>
        public virtual Color Colore
        {
            get { return Color.FromArgb(_coloreInt); }
        }

        public virtual int ColoreInInt
        {
            get { return _coloreInt; }
            set { _coloreInt = value; }
        }

        public Guid IdShift
        {
            get { return this._shiftId; }
            set { this._shiftId = value; }
        }

        public byte ShiftCode
        {
            get { return this._shiftCode; }
            set { this._shiftCode = value; }
        }

        public string Start
        {
            get { return this._start; }
            set { this._start = value; }
        }

        /// <summary>
        /// Reads the override if present, otherwise characters 0-1 of Start. For Start "22:30" this
        /// returns 22, and MinuteStart returns 30. An empty Start with no override makes Substring
        /// throw.
        /// </summary>
        public short HourStart
        {
            get
            {
                if (_hourStart.HasValue)
                    return Convert.ToInt16(_hourStart);
                else
                    return Convert.ToInt16(Start.Substring(0, 2));
            }
            set { _hourStart = value; }
        }

        public short MinuteStart
        {
            get
            {
                if (_minuteStart.HasValue)
                    return Convert.ToInt16(_minuteStart);
                else
                    return Convert.ToInt16(Start.Substring(3, 2));
            }
            set { _minuteStart = value; }
        }

        /// <summary>
        /// Minutes since midnight: "22:30" gives 22*60+30 = 1350.
        /// </summary>
        public int MinDayStart
        {
            get
            {
                return HourStart * 60 + MinuteStart;
            }
        }

        public string End
        {
            get { return this._end; }
            set { this._end = value; }
        }

        /// <summary>
        /// End has no override, so HourEnd and MinuteEnd always parse End. For example, "06:00"
        /// gives 6 and 0, so MinDayEnd is 360.
        /// </summary>
        public short HourEnd
        {
            get { return Convert.ToInt16(End.Substring(0, 2)); }
        }

        public short MinuteEnd
        {
            get { return Convert.ToInt16(End.Substring(3, 2)); }
        }

        public int MinDayEnd
        {
            get
            {
                return HourEnd * 60 + MinuteEnd;
            }
        }

        /// <summary>
        /// The largest valid value, 23*60+59 = 1439, fits in a short.
        /// </summary>
        public short StartInMinute
        {
            get { return (short)this.MinDayStart; }
        }

        public short EndInMinute
        {
            get { return (short)this.MinDayEnd; }
        }

        /// <summary>
        /// Joins the two times with " : ", giving "22:30 : 06:00". ToString returns this value, and
        /// it is empty when either time is empty.
        /// </summary>
        public string ShiftInString
        {
            get
            {
                if (Start != string.Empty && End != string.Empty)
                    return Start + " : " + End;
                else
                    return string.Empty;
            }
        }

        public string StartLD
        {
            get { return this._startLD; }
            set { this._startLD = value; }
        }

        public short HourStartLD
        {
            get { return Convert.ToInt16(StartLD.Substring(0, 2)); }
        }

        public short MinuteStartLD
        {
            get { return Convert.ToInt16(StartLD.Substring(3, 2)); }
        }

        public string EndLD
        {
            get { return _endLD; }
            set { this._endLD = value; }
        }

        public short HourSEndLD
        {
            get { return Convert.ToInt16(EndLD.Substring(0, 2)); }
        }

        public short MinuteEndLD
        {
            get { return Convert.ToInt16(EndLD.Substring(3, 2)); }
        }

        public string LDBInString
        {
            get
            {
                if (StartLD != string.Empty && EndLD != string.Empty)
                    return StartLD + " : " + EndLD;
                else
                    return string.Empty;
            }
        }

        public string StartBreak
        {
            get { return this._startBreak; }
            set { this._startBreak = value; }
        }

        /// <summary>
        /// Break times are optional: a value that is not exactly five characters, including an
        /// empty string, gives 0 for both hour and minute.
        /// </summary>
        public short HourStartBreak
        {
            get
            {
                if (StartBreak != string.Empty && StartBreak.Length == 5)
                    return Convert.ToInt16(StartBreak.Substring(0, 2));
                else
                    return 0;
            }
        }

        public short MinuteStartBreak
        {
            get { return (StartBreak != string.Empty && StartBreak.Length == 5) ? Convert.ToInt16(StartBreak.Substring(3, 2)) : (short)0; }
        }

        public string EndBreak
        {
            get { return this._endBreak; }
            set { this._endBreak = value; }
        }

        public short HourEndBreak
        {
            get { return (EndBreak != string.Empty && EndBreak.Length == 5) ? Convert.ToInt16(EndBreak.Substring(0, 2)) : (short)0; }
        }

        public short MinuteEndBreak
        {
            get { return (EndBreak != string.Empty && EndBreak.Length == 5) ? Convert.ToInt16(EndBreak.Substring(3, 2)) : (short)0; }
        }

        public string BreakInString
        {
            get
            {
                if (StartBreak != string.Empty && EndBreak != string.Empty)
                    return StartBreak + " : " + EndBreak;
                else
                    return string.Empty;
            }
        }

        public short DayStart
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns 1 when the shift crosses midnight and 0 otherwise. Start 1350 and end 360 give
        /// 1, so EndTimeSpan becomes 1 day 6 hours while StartTimeSpan stays 22:30. Equal start and
        /// end count as the same day.
        /// </summary>
        public short DayEnd
        {
            get
            {
                short day = 0;

                if (StartInMinute > EndInMinute)
                    day = 1;

                return day;
            }
        }

        public TimeSpan StartTimeSpan
        {
            get { return new TimeSpan(DayStart, HourStart, MinuteStart, 0); }
        }

        public TimeSpan EndTimeSpan
        {
            get { return new TimeSpan(DayEnd, HourEnd, MinuteEnd, 0); }
        }

        /// <summary>
        /// Measures the length on fixed dates in year 1, the year of a default DateTime, and moves
        /// the end to 2 January when the shift crosses midnight. For 22:30 to 06:00 this gives Jan
        /// 2 06:00 minus Jan 1 22:30 = 7 h 30 min; for 08:00 to 16:00 it gives 8 h.
        /// </summary>
        public TimeSpan FullTimeRange
        {
            get
            {
                int y = new DateTime().Year;
                int d = StartInMinute > EndInMinute ? 2 : 1;
                return new DateTime(y, 1, d, HourEnd, MinuteEnd, 0) - new DateTime(y, 1, 1, HourStart, MinuteStart, 0);
            }
        }

        public bool Enable
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        /// <summary>
        /// Assigns the text fields as given; ColoreInInt, WorkcenterArea and the start overrides
        /// stay at their defaults.
        /// </summary>
        public Shift(Guid id, byte code, string start, string end, string startLT, string endLT, bool enable, string startBreak, string endBreak)
        {
            this._shiftId = id;
            this._shiftCode = code;
            this._start = start;
            this._end = end;
            this._startLD = startLT;
            this._endLD = endLT;
            this._startBreak = startBreak;
            this._endBreak = endBreak;
            this._enabled = enable;
        }

        /// <summary>
        /// Copies every field, including the start overrides read from the source's private fields.
        /// The clone therefore keeps the same IdShift and equals the source.
        /// </summary>
        public Shift(Shift copy)
        {
            this._shiftId = copy.IdShift;
            this._shiftCode = copy.ShiftCode;
            this._start = copy.Start;
            this._end = copy.End;
            this._startLD = copy.StartLD;
            this._endLD = copy.EndLD;
            this._startBreak = copy.StartBreak;
            this._endBreak = copy.EndBreak;
            this._enabled = copy.Enable;
            this._coloreInt = copy.ColoreInInt;
            this.WorkcenterArea = copy.WorkcenterArea;
            this._hourStart = copy._hourStart;
            this._minuteStart = copy._minuteStart;
        }

        /// <summary>
        /// With Guid.Empty as identity, all shifts built this way are equal to one another until
        /// IdShift is set.
        /// </summary>
        public Shift() : this(Guid.Empty, 0, string.Empty, string.Empty, string.Empty, string.Empty, true, string.Empty, string.Empty) { }

        public override string ToString()
        {
            return this.ShiftInString;
        }

        #region Equals, Compare, CreateClone, GetHashCode
        public override BaseEntity CreateClone()
        {
            return new Shift(this);
        }
        public override bool Equals(object obj)
        {
            bool result = false;
            if (obj != null && obj is Shift)
            {
                Shift c = (Shift)obj;
                result = this.IdShift == c.IdShift;
            }
            return result;
        }
        public override int GetHashCode()
        {
            return this.IdShift.GetHashCode();
        }
        #endregion

        #region IMatchProvider Members
        /// <summary>
        /// Se si vuole che la funzione ritorni true anche se alcuni campi di this e copy sono diversi, allora la
        /// funzione Equals deve essere fatta ignorando tali campi e di conseguenza anche la GetHashCode.
        /// </summary>
        public override bool Compare(BaseEntity match)
        {
            return Equals(match);
        }

        #endregion

        /// <summary>
        /// Parses ShiftInString with GetShiftDT and returns the computed start. If parsing fails,
        /// startDT still holds dt, so dt itself comes back; the bool result is not used.
        /// </summary>
        public DateTime GetShiftDate(DateTime dt)
        {
            DateTime startDT, endDT;
            bool res = GetShiftDT(ShiftInString, dt, out startDT, out endDT);
            return startDT;
        }

        /// <summary>
        /// Expects text split by ':' into pieces that each hold an hour and a minute separated by
        /// '.', such as "22.00 : 06.00", and uses only the first two pieces. It returns false, with
        /// both outputs equal to refDate, in these cases: a piece fails to parse, a piece has no
        /// '.', an hour or minute is out of range, or fewer than two times are found.
        /// </summary>
        public static bool GetShiftDT(string shiftInString, DateTime refDate, out DateTime startDT, out DateTime endDT)
        {
            bool result = true;
            startDT = refDate; ;
            endDT = refDate;
            try
            {
                string[] hh = shiftInString.Split(':');
                List<DateTime> dts = new List<DateTime>();
                bool res = false;
                foreach (string s in hh)
                {
                    string[] ss = null;
                    int hour = 0;
                    int min = 0;
                    ss = s.Trim().Split('.');
                    res = int.TryParse(ss[0], out hour);
                    if (!res)
                    {
                        break;
                    }
                    res = int.TryParse(ss[1], out min);
                    if (!res)
                    {
                        break;
                    }
                    dts.Add(new DateTime(refDate.Year, refDate.Month, refDate.Day, hour, min, 0));
                }
                // res holds the outcome of the last parse, so a break leaves it false and sends
                // control to the failure branch.
                if (res && dts.Count > 1)
                {
                    startDT = dts[0];
                    endDT = dts[1];
                    // A start later than the end means the shift crosses midnight, so the end
                    // moves to the next day. If the start is still after refDate, refDate lies in
                    // the early part of a shift that began the day before, so both times move back
                    // one day. For example, "22.00 : 06.00" with refDate 2 March 03:00 gives 1
                    // March 22:00 to 2 March 06:00.
                    if (startDT > endDT)
                    {
                        endDT = endDT.AddDays(1);
                        if (startDT > refDate)
                        {
                            startDT = startDT.AddDays(-1);
                            endDT = endDT.AddDays(-1);
                        }
                    }
                }
                else
                {
                    result = false;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

    }
}
