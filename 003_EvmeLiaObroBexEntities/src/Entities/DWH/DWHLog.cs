/*
 * Represents one data-warehouse log row that links an export identifier to an operation and a
 * procedure name. The three-argument constructor fills only those three fields and leaves Id at 0
 * and Date at DateTime.MinValue until they are set. Identity is the numeric Id, which Equals,
 * Compare, GetHashCode and ToString all use.
 */
using System;

namespace Evmelia.ObroBex.Entities.DWH {

    public class DWHLog : BaseEntity {

        #region Variables


        #region Object properties
        long _id;
        /// <summary>
        /// Nullable. Only the three-argument constructor sets it; the parameterless one leaves it
        /// null.
        /// </summary>
        Guid? _idExport;
        DateTime _date;
        string _operation;
        string _procedureName;

        #endregion Object properties

        #endregion Variables

        #region Constructors
        public DWHLog( ) {
        }

        public DWHLog( Guid idExport, string operation, string procedureName ) {
            _idExport = idExport;
            _operation = operation;
            _procedureName = procedureName;
        }

        #endregion Constructors

        #region Properties
        public long Id {
            get { return _id; }
            set { _id = value; }
        }

        public Guid? IdExport {
            get { return _idExport; }
            set { _idExport = value; }
        }

        public DateTime Date {
            get { return _date; }
            set { _date = value; }
        }

        public string Operation {
            get { return _operation; }
            set { _operation = value; }
        }

        public string ProcedureName {
            get { return _procedureName; }
            set { _procedureName = value; }
        }

        #endregion Properties

        public override bool Compare( BaseEntity match ) {
            return Equals( match );
        }

        public override bool Equals( object obj ) {
            bool retVal = false;

            if( obj != null && obj is DWHLog ) {
                // Matches on Id only, so two logs that both still hold the default Id 0 compare
                // equal.
                retVal = ( (DWHLog)obj ).Id == this.Id;
            }

            return retVal;
        }

        public override int GetHashCode() {
            return _id.GetHashCode();
        }

        public override string ToString() {
            return _id.ToString();
        }
    }
}
