/*
 * Describes a service type for WCF data-contract transfer: the SvcType given to the constructor,
 * plus a single receiver and a list of receivers, all serialized as data members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Service {
    [DataContract(Namespace = "http://schemas.evmelia.example/ServiceType/")]
    public class ServiceType : BaseEntity {
        private SvcType _stype;

        private User _receiver;
        private List<User> _receivers;

        [DataMember]
        public SvcType SType {
            get { return _stype; }
            set { _stype = value; }
        }

        public ServiceType(SvcType type) {
            _stype = type;
        }

        [DataMember]
        public User Receiver {
            get { return _receiver; }
            set { _receiver = value; }
        }

        /// <summary>
        /// Independent of Receiver and null until assigned, so callers must check for null before
        /// iterating.
        /// </summary>
        [DataMember]
        public List<User> Receivers {
            get { return _receivers; }
            set { _receivers = value; }
        }
    }
}
