/*
 * Holds one row of a stoppage report: date parts, workcenter, shift, up to three reason codes and
 * descriptions, a stop count, and the stopped and shift durations. The stored TimeSpans feed the
 * derived values: minutes rounded to one decimal, and the stopped share of the shift as a
 * percentage. A further flag tells whether the reason type counts as operative.
 */
using System;
using Evmelia.ObroBex.Entities.Timing.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Timing.Stoppage
{
    public class StpRptItem: BaseEntity
    {
        #region variabili
		/// <summary>
		/// Year, Month and Day are kept as separate integers rather than a DateTime, so nothing
		/// here checks that they form a valid date.
		/// </summary>
		private int _year;
		private int _month;
		private int _day;
		private string _workcenter;
		private string _shiftDesc;
		private string _reasonGroup;
		private string _reasonCode1;
		private string _reasonDesc1;
		private string _reasonCode2;
		private string _reasonDesc2;
		private string _reasonCode3;
		private string _reasonDesc3;
		private int _numStp;
		private TimeSpan _tmsStp;
        private TimeSpan _tmsShift;
        private StoppageReasonTypeEnum _reasonType;
        #endregion

        #region Proprietà
        public int Year
        {
            get { return _year; }
            set { _year = value; }
        }


        public int Month
        {
            get { return _month; }
            set { _month = value; }
        }


        public int Day
        {
            get { return _day; }
            set { _day = value; }
        }


        public string Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }

        public string ShiftDesc
        {
            get { return _shiftDesc; }
            set { _shiftDesc = value; }
        }

        public string ReasonGroup
        {
            get { return _reasonGroup; }
            set { _reasonGroup = value; }
        }

        public string ReasonCode1
        {
            get { return _reasonCode1; }
            set { _reasonCode1 = value; }
        }

        public string ReasonDesc1
        {
            get { return _reasonDesc1;}
            set { _reasonDesc1 = value;}
        }

        public string ReasonCode2
        {
            get { return _reasonCode2; }
            set { _reasonCode2 = value; }
        }

        public string ReasonDesc2
        {
            get { return _reasonDesc2; }
            set { _reasonDesc2 = value; }
        }

        public string ReasonCode3
        {
            get { return _reasonCode3; }
            set { _reasonCode3 = value; }
        }

        public string ReasonDesc3
        {
            get { return _reasonDesc3; }
            set { _reasonDesc3 = value; }
        }

        public int NumStp
        {
            get { return _numStp; }
            set { _numStp = value; }
        }

        public TimeSpan TmsStp
        {
            get { return _tmsStp; }
            set { _tmsStp = value; }
        }

	    public StoppageReasonTypeEnum ReasonType
	    {
		    get {return _reasonType;}
		    set {_reasonType = value;}
	    }

        /// <summary>
        /// True when no reason type is set or its Value is anything other than NotOperative; only
        /// an explicit NotOperative gives false.
        /// </summary>
        public bool IsOperative
        {
            get
            {
                return this._reasonType != null ? !(this._reasonType.Value == StoppageReasonType.NotOperative) : true;
            }
        }

        /// <summary>
        /// Math.Round with one decimal uses its default midpoint-to-even rule, so 12.25 minutes
        /// give 12.2.
        /// </summary>
        public double MinStp
        {
            get { return Math.Round(_tmsStp.TotalMinutes, 1); }
        }


	    public TimeSpan TmsShift
	    {
		    get {return _tmsShift;}
		    set {_tmsShift = value;}
	    }

	    public double MinShift
	    {
            get { return Math.Round(_tmsShift.TotalMinutes, 1);}
	    }

	    /// <summary>
	    /// Computed from the already rounded minute values and left unrounded itself: 45 stopped
	    /// minutes in a 480-minute shift give 9.375. A shift of zero or fewer minutes returns 0
	    /// instead of dividing.
	    /// </summary>
	    public double PercStp
	    {
            get 
            {
                double res = 0;
                if (MinShift > 0)
                {
                    res = (MinStp * 100) / MinShift;
                }

                return res;
            }
	    }

        #endregion


        #region Costruttori

        public StpRptItem(){}
        #endregion
    }
}
