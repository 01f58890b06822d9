/*
 * Pairs a timestamp with a text message as a simple BaseEntity, built either empty or with both
 * values at once.
 */
using System;

namespace Evmelia.ObroBex.Entities.Warehouse.Inventory
{
    public class InventoryMessage : BaseEntity
    {
        #region Variables

        private System.DateTime _dateTime;
        private string _message;

        #endregion

        #region Properties

        public System.DateTime DateTime
        {
            get { return _dateTime; }
            set { _dateTime = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        #endregion

        #region Constructors

        public InventoryMessage()
        {
        }

        /// <summary>
        /// Sets both fields directly. Nothing here validates the values, so a null message is kept
        /// as given.
        /// </summary>
        public InventoryMessage(System.DateTime dateTime, string message)
        {
            _dateTime = dateTime;
            _message = message;
        }

        #endregion
    }
}
