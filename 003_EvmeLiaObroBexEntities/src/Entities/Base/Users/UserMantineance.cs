/*
 * Extends the user entity with an index and with the set of channels a user is notified through,
 * stored in MessageType as semicolon-terminated tokens. SendEMail, SendObrobexMessage and
 * SendTelephone each map to one token: MAIL, ELMES or TEL. Their getters test whether the token
 * appears in the string, and their setters go through SetValue to add or remove it.
 */
using System;
using System.Linq;

namespace Evmelia.ObroBex.Entities.Base.Users
{
    public class UserMantineance : Evmelia.ObroBex.Entities.Users.User
    {

        private string _messageType;
        public string MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        /// <summary>
        /// A null or empty MessageType means no channel is set. Otherwise this is a substring test,
        /// so "MAIL;TEL;" reports true here and also for SendTelephone.
        /// </summary>
        public bool SendEMail
        {
            get
            {
                if (!string.IsNullOrEmpty(MessageType))
                    return MessageType.Contains("MAIL");
                else
                    return false;
            }
            set
            {
                SetValue(value, "MAIL");

            }
        }

        public bool SendObrobexMessage
        {
            get
            {
                if (!string.IsNullOrEmpty(MessageType))
                    return MessageType.Contains("ELMES");
                else
                    return false;
            }
            set
            {
                SetValue(value, "ELMES");
            }
        }

        public bool SendTelephone
        {
            get
            {
                if (!string.IsNullOrEmpty(MessageType))
                    return MessageType.Contains("TEL");
                else
                    return false;

            }
            set
            {
                SetValue(value, "TEL");
            }
        }

        /// <summary>
        /// Switching a channel on appends "TOKEN;" only if the token is absent, so starting empty,
        /// then adding MAIL, then TEL gives "MAIL;TEL;", and adding MAIL again changes nothing.
        /// Switching it off removes every "TOKEN;" occurrence, turning "MAIL;TEL;" into "TEL;".
        /// Clearing the last channel leaves an empty string, not null.
        /// </summary>
        private void SetValue(bool value, string messageType)
        {
            if (value)
            {

                if (string.IsNullOrEmpty(MessageType))
                {
                    MessageType = string.Format("{0};", messageType);
                }
                else if (!string.IsNullOrEmpty(MessageType) && !MessageType.Contains(messageType))
                {
                    MessageType += string.Format("{0};", messageType);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(MessageType) && MessageType.Contains(messageType))
                {
                    MessageType = MessageType.Replace(string.Format("{0};", messageType), "");
                }
            }

        }

        private int _index;

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }


        #region --- Constructors ---

        /// <summary>
        /// Costruttore di default
        /// </summary>
        public UserMantineance()
            : base()
        {
        }



        #endregion

    }
}
