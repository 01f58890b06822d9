/*
 * Holds the configuration and the last-scan state of one data-warehouse engine as a plain entity.
 * The constructor creates the parameter and filter lists empty, and their joined text forms are
 * built on demand with ";" as the separator. MaxAttempts is parsed from the first entry in
 * Parameters each time it is read. Engines compare equal, and hash, by Name alone, so Name is what
 * identifies an engine across instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evmelia.ObroBex.Entities.Integration;

namespace Evmelia.ObroBex.Entities.DWH {
    public class DWHEngine: BaseEntity {

        #region Variables


        #region Object properties

        private long _id;
        private string _name;
        private string _description;
        private bool _enabled;
        private string _lastScanTimestamp;
        private DateTime? _lastScanDate;
        private string _lastScanOutcomeDesc;
        private int? _lastScanOutcomeCode;
        private List<string> _parameters;
        private List<string> _filters;
        private string _activationPoint;
        /// <summary>
        /// Protected, and Status is virtual, so derived classes can reach the status both through
        /// the field and through the property.
        /// </summary>
        protected ApplicationEnums.DWHEngineStatus _status;
        private int? _scanInterval;
        private DateTime? _start;
        private DateTime? _time;
        LogLevels _logLevel;
        /// <summary>
        /// Backing field that the MaxAttempts getter overwrites on every read with the value it
        /// last parsed.
        /// </summary>
        int _maxAttempts;

        #endregion Object properties

        #endregion Variables

        #region Constructors

        public DWHEngine()
            : base() {
            // The lists start empty rather than null, so ParametersText and FiltersText can join
            // them straight away; the log level starts at ERROR.
            _parameters = new List<string>();
            _filters = new List<string>();
            _logLevel = LogLevels.ERROR;
        }

        #endregion Constructors

        #region Properties

        public LogLevels LogLevel {
            get { return _logLevel; }
            set { _logLevel = value; }
        }

        public int MaxAttempts {
            get {
                string pStr = string.Empty;
                // Only the first parameter is read: ["5","x"] gives 5, while ["abc"] or an empty
                // or null list gives 0, because a failed TryParse is forced to 0.
                if( Parameters != null && Parameters.Count > 0 )
                    pStr = Parameters[0];

                // TryParse writes straight into the backing field, so each read replaces whatever
                // was stored there before.
                bool res = int.TryParse( pStr, out _maxAttempts );
                if( !res )
                    _maxAttempts = 0;

                return _maxAttempts;
            }
            set { _maxAttempts = value; }
        }

        public int? ScanInterval {
            get { return _scanInterval; }
            set { _scanInterval = value; }
        }

        public long Id {
            get { return _id; }
            set { _id = value; }
        }

        public string Name {
            get { return _name; }
            set { _name = value; }
        }

        public string Description {
            get { return _description; }
            set { _description = value; }
        }

        public bool Enabled {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public string LastScanTimestamp {
            get { return _lastScanTimestamp; }
            set { _lastScanTimestamp = value; }
        }

        public DateTime? LastScanDate {
            get { return _lastScanDate; }
            set { _lastScanDate = value; }
        }

        public string LastScanOutcomeDesc {
            get { return _lastScanOutcomeDesc; }
            set { _lastScanOutcomeDesc = value; }
        }

        public int? LastScanOutcomeCode {
            get { return _lastScanOutcomeCode; }
            set { _lastScanOutcomeCode = value; }
        }

        public List<string> Parameters {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public string ParametersText {
            // Joins the entries with ";", e.g. ["a","b"] becomes "a;b"; an empty list gives an
            // empty string.
            get { return string.Join( ";", _parameters.ToArray() ); }
        }

        public List<string> Filters {
            get { return _filters; }
            set { _filters = value; }
        }

        public string FiltersText {
            get { return string.Join( ";", _filters.ToArray() ); }
        }

        public string ActivationPoint {
            get { return _activationPoint; }
            set { _activationPoint = value; }
        }

        public DateTime? Start {
            get { return _start; }
            set { _start = value; }
        }

        public DateTime? Time {
            get { return _time; }
            set { _time = value; }
        }

        public virtual ApplicationEnums.DWHEngineStatus Status {
            get { return _status; }
            set { _status = value; }
        }

        #endregion Properties

        /// <summary>
        /// Compare defers to Equals, so it also matches on Name only.
        /// </summary>
        public override bool Compare( BaseEntity match ) {
            return this.Equals( match );
        }

        public override bool Equals( object obj ) {
            bool retVal = false;

            if( obj != null && obj is DWHEngine ) {
                // Only Name is compared: two engines with different Id but the same Name are
                // equal, and an object that is not an engine is never equal.
                retVal = ( (DWHEngine)obj ).Name == this.Name;
            }

            return retVal;
        }

        /// <summary>
        /// Hashes Name so that the hash stays consistent with Equals.
        /// </summary>
        public override int GetHashCode() {
            return Name.GetHashCode();
        }

        /// <summary>
        /// Returns the raw name field, so the result is null when no name was set.
        /// </summary>
        public override string ToString() {
            return _name;
        }
    }
}
