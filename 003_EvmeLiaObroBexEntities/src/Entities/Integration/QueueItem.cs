/*
 * Models a queue of integration requests. QueueItem is one request with routing fields, a status,
 * a priority, a retry count and in/out references, and QueueGroup collects the items that share a
 * transaction id. Items reach a group through AddItem; the group reports its size and takes its
 * attempt count from its first item. The default QueueItem constructor stamps the insertion time,
 * sets the status to NEW and creates an empty parameter list, while the id-only constructor does
 * none of that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Evmelia.ObroBex.Entities.Integration {

    public class QueueGroup : BaseEntity {

        #region Variables


        #region Object properties
        string _transId;
        List<QueueItem> _items;
        #endregion Object properties

        #endregion Variables

        #region Properties
        /// <summary>
        /// Starts with an empty item list for the given transaction id.
        /// </summary>
        public QueueGroup( string transId ) {
            _transId = transId;
            _items = new List<QueueItem>();
        }

        public string TransId {
            get { return _transId; }
            set { _transId = value; }
        }

        /// <summary>
        /// Appends the item as given: its TransId is not compared with the group's, and duplicates
        /// are kept.
        /// </summary>
        public void AddItem( QueueItem it ) {
            _items.Add( it );
        }

        /// <summary>
        /// Returns the internal list itself, so any change a caller makes to it changes the group.
        /// </summary>
        public List<QueueItem> Items {
            get {
                
                return _items;
            }
        }

        public int Attempts {
            get {
                int retVal = 0;
                // Only the first item's attempt count is read, and the other items are not
                // consulted; an empty group reports 0.
                if( _items.Count > 0 ) {
                    retVal = _items[0].Attempts;
                }
                return retVal;
            }
        }

        public int Count {
            get {
                return _items.Count;
            }
        }
        #endregion Properties
    }

    public class QueueItem : BaseEntity {

        #region Variables



        #region Object properties

        long _id;
        string _transId;
        string _module;
        string _function;
        string _type;
        string _description;
        DateTime? _insDate;
        DateTime? _execDate;
        QueueItemStates _status;
        string _entity;
        List<string> _parameters;
        /// <summary>
        /// Priority and attempts start at 0 in every constructor, because these are field
        /// initialisers.
        /// </summary>
        int _priority = 0;
        int _attempts = 0;
        QueueItemDirections _direction;
        string _refIn;
        string _refOut;
        #endregion Object properties

        #endregion Variables

        #region Constructors

        public QueueItem() {
            _insDate = DateTime.Now;
            _status = QueueItemStates.NEW;
            _parameters = new List<string>();
        }

        /// <summary>
        /// Does not chain to the default constructor, so Parameters and InsDate stay null and
        /// Status holds the enum's zero value.
        /// </summary>
        public QueueItem( long id ) {
            _id = id;
        }

        /// <summary>
        /// Chains to the default constructor, so the timestamp, NEW status and empty parameter list
        /// are set before entity and type are assigned.
        /// </summary>
        public QueueItem( string entity, string type ) : this() {
            _entity = entity;
            _type = type;
        }
        #endregion Constructors

        #region Properties

        public long Id {
            get { return _id; }
            set { _id = value; }
        }

        public string TransId {
            get { return _transId; }
            set { _transId = value; }
        }

        public string Module {
            get { return _module; }
            set { _module = value; }
        }

        public string Function {
            get { return _function; }
            set { _function = value; }
        }

        public string Type {
            get { return _type; }
            set { _type = value; }
        }

        public string Description {
            get { return _description; }
            set { _description = value; }
        }

        public DateTime? InsDate {
            get { return _insDate; }
            set { _insDate = value; }
        }

        public DateTime? ExecDate {
            get { return _execDate; }
            set { _execDate = value; }
        }

        public QueueItemStates Status {
            get { return _status; }
            set { _status = value; }
        }

        public string Entity {
            get { return _entity; }
            set { _entity = value; }
        }

        public List<string> Parameters {
            get { return _parameters; }
            set { _parameters = value; }
        }

        public int Priority {
            get { return _priority; }
            set { _priority = value; }
        }

        public int Attempts {
            get { return _attempts; }
            set { _attempts = value; }
        }

        public QueueItemDirections Direction {
            get { return _direction; }
            set { _direction = value; }
        }

        public string RefIn {
            get { return _refIn; }
            set { _refIn = value; }
        }

        public string RefOut {
            get { return _refOut; }
            set { _refOut = value; }
        }

        #endregion Properties

        public override string ToString() {

            StringBuilder sb = new StringBuilder( "", 256 );

            // The format is "id transId direction [insDate]: status|type|entity|" with a trailing
            // pipe; a null transId or entity just leaves a gap.
            sb.Append( _id.ToString() + " " );
            sb.Append( _transId + " " );
            sb.Append( _direction.ToString() );
            sb.Append( " [" + _insDate + "]: " );
            sb.Append( _status.ToString() + "|" );
            sb.Append( _type + "|" );
            sb.Append( _entity + "|" );
            return sb.ToString();
        }
    }
}
