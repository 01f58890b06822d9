using System;
using Evmelia.ObroBex.Entities.Tracking.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Tracking.HML
{
    /// <summary>
    /// Classe inpacchettabile per la scrittura di altzero parametri is pla
    /// </summary>
    public class nodaveItemToWrite
    {
        /// <summary>
        /// Pairs an item with the value to write. This Value is separate from Item.Value, and the
        /// constructor leaves the item untouched.
        /// </summary>
        private nodaveItem _item;
        private Object _value;
        public nodaveItem Item
        {
            set { _item = value; }
            get { return _item; }
        }
        /// <summary>
        /// Value to write
        /// </summary>
        public Object Value
        {
            set { _value = value; }
            get { return _value; }
        }

        public nodaveItemToWrite(nodaveItem item, Object value)
        {
            _item = item;
            _value = value;
        }

    }
}
