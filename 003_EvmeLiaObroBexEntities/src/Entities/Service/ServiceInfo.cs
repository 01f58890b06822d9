/*
 * Carries a service's status, clients, host address, name and a strong-name string as a WCF data
 * contract. Every property is marked DataMember, so DataContractSerializer writes and reads all
 * five under the declared contract namespace; nothing is validated or derived.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Service {
    [DataContract(Namespace = "http://schemas.evmelia.example/ServiceInfo/")]
    public class ServiceInfo : BaseEntity {
        private string _status;

        private string _clients;
        private string _ipHost;
        private string _name;

        [DataMember]
        public string Status {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember]
        public string Clients {
            get { return _clients; }
            set { _clients = value; }
        }

        [DataMember]
        public string IpHost {
            get { return _ipHost; }
            set { _ipHost = value; }
        }

        [DataMember]
        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// An auto-property, unlike the others, but it is serialized the same way because it
        /// carries DataMember.
        /// </summary>
        [DataMember]
        public string FormWcfDllStrongName { get; set; }

    }
}
