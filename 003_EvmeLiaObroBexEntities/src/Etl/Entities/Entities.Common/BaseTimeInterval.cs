/*
 * Models a time span from Start to an optional End on a workcenter for an entity, where a missing
 * End means the span is still open and runs up to ServerDateTime.Now. TimeInterval is the one
 * computation the other readings build on: the formatted strings, the rounded totals, IsEmpty and
 * TimeIntervalValidate all call it, so an open interval gives a new result on every read. Only
 * Workcenter, Start and End are data members; the rest is derived or kept out of the data
 * contract.
 */
using System;
using Evmelia.ObroBex.Entities.Application;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Common.Timing
{
    [DataContract(Namespace = "http://schemas.evmelia.it/BaseTimeInterval/")]
    public class BaseTimeInterval : BaseEntityLazyLoadable
    {
        #region Private fields

        /// <summary>
        /// Four milliseconds (the last TimeSpan argument); IsEmpty treats any shorter span as
        /// empty, including a negative one where End precedes Start.
        /// </summary>
        readonly TimeSpan EMPTY_THRESOLD = new TimeSpan(0, 0, 0, 0, 4);
        
        private Guid _entityId;
        private String _workcenter;
        private DateTime _start;
        private Nullable<DateTime> _end;

        #endregion
    
        #region Public properties

        public Guid EntityId
        {
	        get { return this._entityId; }
	        set { _entityId = value; }
        }

        [DataMember]
        public String Workcenter
        {
	        get { return this._workcenter; }
	        set { _workcenter = value; }
        }

        [DataMember]
        public DateTime Start
        {
	        get { return this._start; }
	        set { _start = value; }
        }

        [DataMember]
        public Nullable<DateTime> End
        {
	        get { return this._end; }
	        set { _end = value; }
        }

        public DateTime EndOrNow
        {
	        get { return !_end.HasValue ? ServerDateTime.Now : _end.Value; }
        }


        /// <summary>
        /// Restituisce l'intervallo di tempo.
        /// </summary>
        public TimeSpan TimeInterval
        {
            get 
            {
                TimeSpan interval;

                // Se non c'è data di fine allora calcolo fino ad ora
                if (!_end.HasValue)
                    interval = ServerDateTime.Now - _start;
                else
                    interval = _end.Value - _start;

                return interval;
            }
        }

        /// <summary>
        /// Restituisce l'intervallo di tempo in formato stringa.
        /// </summary>
        public String FormatedTimeInterval
        {
            get
            {
                TimeSpan value = this.TimeInterval;
                // Takes only the Hours, Minutes and Seconds components, so whole days do not
                // appear: 1 day 2 h 3 min 4 s gives "02 : 03 . 04".
                String interval = value.Hours.ToString("00") + " : " + value.Minutes.ToString("00") + " . " + value.Seconds.ToString("00");

                return interval;
            }
        }

        /// <summary>
        /// Restituisce l'intervallo di tempo in formato stringa. Solo ore e minuti
        /// </summary>
        public String TimeIntervalHourMin
        {
            get
            {
                TimeSpan value = this.TimeInterval;
                String interval = string.Empty;

                // Days are shown only once at least one full day has passed; 1 day 5 h 7 min gives
                // "01", then the translation of DAYS, "05", the translation of HOURS, "07" and the
                // translation of MINUTES, separated by spaces.
                if (value.Days > 0)
                    interval = value.Days.ToString("00") + " " + Language.QuickTranslator.Translate("DAYS") + " " + value.Hours.ToString("00") + " " + Language.QuickTranslator.Translate("HOURS") + " " + value.Minutes.ToString("00") + " " + Language.QuickTranslator.Translate("MINUTES");
                else
                    interval = value.Hours.ToString("00") + " " + Language.QuickTranslator.Translate("HOURS") + " " + value.Minutes.ToString("00") + " " + Language.QuickTranslator.Translate("MINUTES");

                return interval;
            }
        }
        
        public bool IsEmpty()
        {
            bool isEmpty = false;
            isEmpty = TimeInterval < EMPTY_THRESOLD;
            return isEmpty;
        }

        public Double TotalDays 
        {
            get
            {
                // Rounded to two decimals with Math.Round's default midpoint-to-even rule; 36
                // hours gives 1.5 here.
                return Math.Round(TimeInterval.TotalDays,2);
            }
        }

        public Double TotalHours
        {
            get
            {
                return Math.Round(TimeInterval.TotalHours, 2);
            }
        }

        public Double TotalMinutes
        {
            get
            {
                return Math.Round(TimeInterval.TotalMinutes, 2);
            }
        }

        /// <summary>
        /// Restituisce i minuti approssimati
        /// </summary>
        public Double TotalMinutesRoundZero
        {
            get
            {
                // Rounds to whole minutes: 90.4 minutes gives 90, and a midpoint such as 2.5 goes
                // to the even value, 2.
                return Math.Round(TimeInterval.TotalMinutes, 0);
            }
        }
        #endregion

        #region Ctors
        protected BaseTimeInterval()
        { }

        protected BaseTimeInterval(Guid eId, String wrkName, DateTime start, Nullable<DateTime> end)
        {
            _entityId = eId;
            _workcenter = wrkName;
            _start = start;
            _end = end;
        }

        /// <summary>
        /// src must not be null; its four stored values are copied, so the copy is still open if
        /// src is.
        /// </summary>
        protected BaseTimeInterval(BaseTimeInterval src)
        {
            _entityId = src.EntityId;
            _workcenter = src.Workcenter;
            _start = src.Start;
            _end = src.End;
        }
        #endregion
        /// <summary>
        /// An open interval passes at once; a closed one needs End at least one minute after Start,
        /// so a span of 59 seconds or a reversed span fails.
        /// </summary>
        public bool TimeIntervalValidate()
        {
            if (!_end.HasValue)
                return true;

            return (TimeInterval.TotalMinutes >= 1);
        }
    }
}
