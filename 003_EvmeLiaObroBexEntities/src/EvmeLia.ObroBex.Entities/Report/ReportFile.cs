/*
 * Describes a report definition: its name, description, group, enabled flag and insert date, the
 * report content as an in-memory stream, and server, database, user name and password strings.
 * Every property stores and returns its value directly.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
namespace Evmelia.ObroBex.Entities.Report {
    /// <summary>
    /// Only Name and Description carry DataMember, so a data contract serializer writes those two
    /// and drops the stream, the server and login values, the date and the flag.
    /// </summary>
    [DataContract(Namespace="http://schemas.evmelia.it/ReportFile/")]
    public class ReportFile : BaseEntity {
        private string _name;
        private string _description;
        private string _group;
        /// <summary>
        /// Enabled returns false until something sets it.
        /// </summary>
        private bool _enabled;
        private DateTime _insDate;
        /// <summary>
        /// Protected so subclasses can reach the stream directly, alongside the virtual RptStream
        /// property they may override.
        /// </summary>
        protected MemoryStream _rptStream;
        private string _server;
        private string _database;
        private string _username;
        private string _password;
        private string _original_rpt_name;

        #region Fields
        public DateTime InsDate {
            get {
                return _insDate;
            }
            set {
                _insDate=value;
            }
        }

        public bool Enabled {
            get {
                return _enabled;
            }
            set {
                _enabled=value;
            }
        }

        [DataMember]
        public string Name {
            get {
                return _name;
            }
            set {
                _name=value;
            }
        }
        [DataMember]
        public string Description {
            get {
                return _description;
            }
            set {
                _description=value;
            }
        }
        public string Group {
            get {
                return _group;
            }
            set {
                _group=value;
            }
        }

        public virtual MemoryStream RptStream {
            get {
                return _rptStream;
            }
            // Stores the caller's MemoryStream reference as is; nothing here rewinds, copies or
            // disposes it.
            set {
                _rptStream=value;
            }
        }

        public string Server {
            get {
                return _server;
            }
            set {
                _server=value;
            }
        }

        public string DataBase {
            get {
                return _database;
            }
            set {
                _database=value;
            }
        }

        public string UserName {
            get {
                return _username;
            }
            set {
                _username=value;
            }
        }

        public string Password {
            get {
                return _password;
            }
            set {
                _password=value;
            }
        }

        public string Original_Rpt_Name {
            get {
                return _original_rpt_name;
            }
            set {
                _original_rpt_name=value;
            }
        }

        
        #endregion
    }
}
