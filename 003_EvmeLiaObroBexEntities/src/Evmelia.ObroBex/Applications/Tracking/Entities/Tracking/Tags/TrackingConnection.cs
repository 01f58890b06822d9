namespace Evmelia.ObroBex.Entities.Tracking.Tags
{
    /// <summary>
    /// Connection object to plc
    /// </summary>
    public class TrackingConnection : BaseEntity
    {
        /// <summary>
        /// ObjectReference holds the client from the connection untyped, so callers cast it back to
        /// the type they stored.
        /// </summary>
        private Node _node;
        private object _ObjectReference;

        /// <summary>
        /// Client result connection
        /// </summary>
        public object ObjectReference
        {
            set { _ObjectReference = value; }
            get { return _ObjectReference; }
        }
        /// <summary>
        /// Input node
        /// </summary>
        public Node node
        {
            set { _node = value; }
            get { return _node; }
        }
        /// <summary>
        /// Tracking connessione to PLC
        /// </summary>
        /// <param name="inputNode"></param>
        /// <param name="inputObjectReference"></param>
        public TrackingConnection(Node inputNode, object inputObjectReference)
        {
            _node = inputNode;
            _ObjectReference = inputObjectReference;
        }
    }
}
