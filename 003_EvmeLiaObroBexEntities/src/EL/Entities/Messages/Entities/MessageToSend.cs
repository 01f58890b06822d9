/*
 * Outgoing message with one UserMessage per recipient. The constructor starts the collection
 * empty, so Recipients is non-null unless a caller assigns null through the setter.
 */
using Evmelia.ObroBex.Entities.Users;

namespace Evmelia.ObroBex.Entities.Messages
{
    public class MessageToSend : BaseMessage
    {
        #region [Attributi/Proprietà]

        private EntityCollection<UserMessage> _recipients;
        public EntityCollection<UserMessage> Recipients { get => _recipients; set => _recipients = value; }

        #endregion

        #region [Costruttori]

        public MessageToSend()
        {
            this._recipients = new EntityCollection<UserMessage>();
        }

        #endregion
    }
}
