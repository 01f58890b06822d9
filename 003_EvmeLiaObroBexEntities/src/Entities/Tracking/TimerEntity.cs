/*
 * Describes a named timer that belongs to a workcenter and a node, with an interval, an enabled
 * flag, insertion data and a list of events. Every property is a data member, so all of them
 * travel through the data contract serializer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Tracking
{
    [DataContract(Namespace = "http://schemas.evmelia.it/TimerEntity/")]
    public class TimerEntity : BaseEntity
    {
        #region Property
        private String _name;
        [DataMember]
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private String _workcenter;
        [DataMember]
        public String Workcenter
        {
            get { return _workcenter; }
            set { _workcenter = value; }
        }
        /// <summary>
        /// Interval is stored as given. This class does not check its sign or its unit.
        /// </summary>
        private int _interval;
        [DataMember]
        public int Interval
        {
            get { return _interval; }
            set { _interval = value; }
        }
        private String _description;
        [DataMember]
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }
        private bool _enabled;
        [DataMember]
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
        private DateTime _insDate;
        [DataMember]
        public DateTime InsDate
        {
            get { return _insDate; }
            set { _insDate = value; }
        }
        private String _insUser;
        [DataMember]
        public String InsUser
        {
            get { return _insUser; }
            set { _insUser = value; }
        }

        /// <summary>
        /// Starts as null, not as an empty list, so callers must create or assign the list before
        /// adding events.
        /// </summary>
        private IList<Event> _events;
        [DataMember]
        public IList<Event> Events
        {
            get { return _events; }
            set { _events = value; }
        }

        private string _nodeName;
        [DataMember]
        public string NodeName
        {
            get { return _nodeName; }
            set { _nodeName = value; }
        }

        #endregion Property

        #region Costruttore
        public TimerEntity()
            : base()
        {
        }
        #endregion Costruttore
    }
}
