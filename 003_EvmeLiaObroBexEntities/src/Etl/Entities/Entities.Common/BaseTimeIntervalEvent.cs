/*
 * Marks one boundary of a BaseTimeInterval as an event. IsStartEvent tells whether DateEvent is
 * the interval's start or its end, and Event refers to the interval it belongs to. The constructor
 * stores the three values exactly as given.
 */
using System;
using Evmelia.ObroBex.Entities.Common.Timing;

namespace Evmelia.ObroBex.Entities.Common.Timing
{
    public class BaseTimeIntervalEvent : BaseEntity
    {
        private Boolean _isStartEvent;
        private DateTime _dateEvent;
        private BaseTimeInterval _event;

        public Boolean IsStartEvent
        {
	        get { return this._isStartEvent; }
	        set { _isStartEvent = value; }
        }

        public DateTime DateEvent
        {
	        get { return this._dateEvent; }
	        set { _dateEvent = value; }
        }

        public BaseTimeInterval Event
        {
	        get { return this._event; }
	        set { _event = value; }
        }

        public BaseTimeIntervalEvent(Boolean start, DateTime date, BaseTimeInterval ev)
        {
            _isStartEvent = start;
            _dateEvent = date;
            _event = ev;
        }
    }
}
