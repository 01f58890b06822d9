/*
 * Describes one addressed item: a hardware address string, an optional structured address, its
 * current value as any object and a timestamp, plus an identifier and a free object reference that
 * callers can attach. The constructor sets the address and an initial string value; everything
 * else is filled through the properties.
 */
using System;

namespace Evmelia.ObroBex.Entities.Tracking.HML
{
    public class nodaveItem : BaseEntity
    {
        private Guid _id = new Guid();
        private string _hardwareAddress = string.Empty;
        private nodaveItemAddress _itemAddress;
        private Object _value = string.Empty;
        /// <summary>
        /// Set once, in local time, when the object is built; it does not change when Value is
        /// assigned.
        /// </summary>
        private DateTime _timestamp = DateTime.Now;


        private Object _utilReference;

        /// <summary>
        /// Identificativo univoco del tag
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Data Ora
        /// </summary>
        public DateTime Timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// Object reference as timer
        /// </summary>
        public Object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Hardware address
        /// </summary>
        public string HardwareAddress
        {
            set { _hardwareAddress = value; }
            get { return _hardwareAddress; }
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        public nodaveItem(string hardadd, string value)
        {
            _hardwareAddress = hardadd;
            // Value starts as the given string, but the property accepts any object later.
            _value = value;
        }

        /// <summary>
        /// Item address
        /// </summary>
        public nodaveItemAddress ItemAddress
        {
            set { _itemAddress = value; }
            get { return _itemAddress; }
        }

        public Object UtilReference
        {
            get
            {
                return _utilReference;
            }
            set
            {
                _utilReference = value;
            }
        }

    }
}
