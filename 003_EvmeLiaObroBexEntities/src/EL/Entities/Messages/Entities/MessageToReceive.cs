/*
 * Shows one received message as a BaseMessage plus a recipient and a status. Both are read and
 * written through a private UserMessage that the constructor creates, so they are never read from
 * a null holder.
 */
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Messages
{
    public class MessageToReceive : BaseMessage
    {
        #region [Attributi/Proprietà]

        private UserMessage _userMessage;
        public User Recipient { get { return this._userMessage.Recipient; } set { this._userMessage.Recipient = value; } }
        public MessageStatus Status { get { return this._userMessage.Status; } set { this._userMessage.Status = value; } }

        #endregion

        #region [Costruttori]

        public MessageToReceive()
        {
            this._userMessage = new UserMessage();
        }

        #endregion
    }
}
