/*
 * Holds the same report metadata as ReportFile: name, description, group, enabled flag, insert
 * date, and server, database, user and password strings. Unlike ReportFile, it carries no report
 * stream.
 */
using System;
using System.Runtime.Serialization;
namespace Evmelia.ObroBex.Entities.Report {
    /// <summary>
    /// Unlike ReportFile, the class itself has no DataContract attribute, although Name and
    /// Description are marked DataMember.
    /// </summary>
    public class ReportFileSA : BaseEntity{
        string _name;
        string _description;
        string _group;
        bool _enabled;
        DateTime _insDate;

        string _server;
        string _database;
        string _username;
        string _password;
        string _original_rpt_name;

        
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
        public  string Name {
            get {
                return _name;
            }
            set {
                _name=value;
            }
        }
        [DataMember]
        public  string Description {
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
        /// <summary>
        /// Kept as a plain string and returned exactly as assigned.
        /// </summary>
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

        #region Constructors

        /// <summary>
        /// Leaves every field at its default: null strings, Enabled false and InsDate
        /// DateTime.MinValue.
        /// </summary>
        public ReportFileSA() {
        }

        /// <summary>
        /// Sets only the name and description. The other values must be assigned through their
        /// properties, and Enabled stays false until then.
        /// </summary>
        public ReportFileSA(string name, string description) {
            _name=name;
            _description=description;
        }

        #endregion
    }
}
