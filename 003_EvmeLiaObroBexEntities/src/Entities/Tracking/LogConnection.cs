/*
 * Records one connection state change of a tracking node: the constructor takes the node, the
 * state and a description, and the timestamp is taken when the object is built. All four
 * properties are data members.
 */
namespace Evmelia.ObroBex.Entities.Tracking
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Namespace = "http://schemas.evmelia.it/LogConnection/")]
    public class LogConnection : BaseEntity
    {
        private Node _node;
        private string _desc;
        private enumLogMode _mode;

        #region Proprietà/campi

        [DataMember()]
        public Node Node
        {
            get { return _node; }
            set { _node = value; }
        }

        [DataMember()]
        public enumLogMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }

        [DataMember()]
        public string Description
        {
            get { return _desc; }
            set { _desc = value; }
        }

        [DataMember()]        
        public DateTime DateMode
        {
            get { return _dateMode; }
            set { _dateMode = value; }
        }

        #endregion

        #region Costruttori
        /// <summary>
        /// The field initializer runs before the constructor body, so DateMode holds the creation
        /// time unless a caller overwrites it through its setter.
        /// </summary>
        private DateTime _dateMode = DateTime.Now;

        public LogConnection(Node node, enumLogMode mode, string description)
        {
            _node = node;
            _mode = mode;
            _desc = description;        
        }
        #endregion    
    
        #region ENUM
        
        /// <summary>
        /// Nested, so other code names it LogConnection.enumLogMode; LogEntity declares its own,
        /// unrelated enum with the same name.
        /// </summary>
        [DataContract(Namespace = "http://schemas.evmelia.it/enumLogMode/")]
        public enum enumLogMode
        {
            [EnumMember()]Initializing = 0,
            [EnumMember()]Connected = 1,
            [EnumMember()]Disconnected = 2,
            [EnumMember()]NotConnected = 3,
        }      

        #endregion
    
    }
}
