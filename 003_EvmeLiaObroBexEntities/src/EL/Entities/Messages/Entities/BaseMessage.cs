/*
 * Holds the fields that every message shares: a Guid id, sender, message type, subject, body and
 * date. MessageToReceive and MessageToSend add their recipient data on top of it.
 */
using Evmelia.ObroBex.Entities.Users;
using System;

namespace Evmelia.ObroBex.Entities.Messages
{
    public class BaseMessage : BaseEntity
    {
        #region [Attributi/Proprietà]

        private Guid _id;
        public Guid Id { get => _id; set => _id = value; }

        private User _sender;
        public User Sender { get => _sender; set => _sender = value; }

        private MessageTypes _type;
        public MessageTypes Type { get => _type; set => _type = value; }

        private string _subject;
        public string Subject { get => _subject; set => _subject = value; }

        private string _body;
        public string Body { get => _body; set => _body = value; }

        private DateTime _date;
        public DateTime Date { get => _date; set => _date = value; }

        #endregion

        #region [Costruttori]

        public BaseMessage()
        {
            // Date starts as the local clock time at construction, not UTC, so a value read from
            // storage must be assigned after construction to replace it.
            this._date = DateTime.Now;
        }

        #endregion
    }
}
