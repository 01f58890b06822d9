using System;
using System.Timers;

namespace Evmelia.ObroBex.Entities.Tracking.Tags
{
    /// <summary>
    /// Timer Event
    /// </summary>
    public class EventCollection : BaseEntity
    {
        /// <summary>
        /// ObjectReference is untyped, so callers must cast it back to the type they stored.
        /// </summary>
        TimerEntity _timerEntity;
        object _objectReference ;

        /// <summary>
        /// Object reference as timer
        /// </summary>
        public object ObjectReference
        {
            set { _objectReference = value; }
            get { return _objectReference; }
        }
        /// <summary>
        /// Timer entity
        /// </summary>
        public TimerEntity TimerEntity
        {
            set { _timerEntity = value; }
            get { return _timerEntity; }
        }
        /// <summary>
        /// Event collection
        /// </summary>
        /// <param name="inputEvent"></param>
        /// <param name="inputObjectReference"></param>
        public EventCollection(TimerEntity inputEvent, object inputObjectReference)
        {
            // Both arguments are stored as passed, and null is accepted.
            _timerEntity = inputEvent;
            _objectReference = inputObjectReference;
        }
    }
}
