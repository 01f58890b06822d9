/*
 * Records one client connection entry: an Action, a Callback, a Value, and the sign-in, sign-out
 * and change times, each a DataMember over a private field with no checks.
 */
using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Service
{
    [DataContract(Namespace = "http://schemas.evmelia.it/ClientsConnected/")]
    public class ClientsConnected:BaseEntity
    {
        private string _action;
        private string _callBack;
        private string _value;
        private DateTime _singInDate;
        private DateTime _singOutDate;
        private DateTime _changeDate;


        [DataMember]
        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }

        [DataMember]
        public string Callback
        {
            get { return _callBack; }
            set { _callBack = value; }
        }
        
        [DataMember]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// The three dates are non-nullable, so a date that is never assigned reads as
        /// DateTime.MinValue rather than null, and callers must test for that value.
        /// </summary>
        [DataMember]
        public DateTime SingInDate
        {
            get { return _singInDate; }
            set { _singInDate = value; }
        }

        [DataMember]
        public DateTime SingOutDate
        {
            get { return _singOutDate; }
            set { _singOutDate = value; }
        }

        [DataMember]
        public DateTime ChangeDate
        {
            get { return _changeDate; }
            set { _changeDate = value; }
        }

    }
}
