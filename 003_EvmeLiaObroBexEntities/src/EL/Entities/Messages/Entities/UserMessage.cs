/*
 * Links a message to a single recipient and records that recipient's MessageStatus and
 * CarryingTypes. MessageToReceive wraps one of these, and MessageToSend keeps a collection of
 * them.
 */
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Messages
{
    public class UserMessage : BaseEntity
    {
        #region [Attributi/Proprietà]

        private BaseMessage _message;
        public BaseMessage Message { get => _message; set => _message = value; }

        private User _recipient;
        public User Recipient { get => _recipient; set => _recipient = value; }

        private MessageStatus _status;
        public MessageStatus Status { get => _status; set => _status = value; }

        private CarryingTypes _carrying;
        public CarryingTypes Carrying { get => _carrying; set => _carrying = value; }

        #endregion
    }
}
