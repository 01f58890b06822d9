using System;

namespace Evmelia.ObroBex.Entities.Messages
{
    /// <summary>
    /// Maps MessageStatus to and from the integer stored in the database. When a status is added,
    /// the constant and both switches must change together.
    /// </summary>
    public static class MessageStatusEnum
    {
        /// <summary>
        /// Convertitore dal tipo MessageStatus del front end al valore del database
        /// </summary>
        /// <param name="value">tipo restituito dal front end</param>
        /// <returns>Restituisce il valore del database corrispondente</returns>
        public static int MessageStatusEnumToDB(MessageStatus value)
        {
            // Any value without a case, such as an integer cast to MessageStatus, is written as 0,
            // the same as None.
            switch (value)
            {
                case MessageStatus.None:
                    return DB_MESSAGE_STATUS_NONE;

                case MessageStatus.Unread:
                    return DB_MESSAGE_STATUS_UNREAD;

                case MessageStatus.Read:
                    return DB_MESSAGE_STATUS_READ;

                case MessageStatus.Deleted:
                    return DB_MESSAGE_STATUS_DELETED;

                case MessageStatus.Archived:
                    return DB_MESSAGE_STATUS_ARCHIVED;

                default:
                    return DB_MESSAGE_STATUS_NONE;
            }
        }

        /// <summary>
        /// Convertitore dal tipo restituito dal database al tipo MessageStatus
        /// </summary>
        /// <param name="value">oggetto restituito dal database</param>
        /// <returns>Restituisce il tipo MessageStatus rappresentativo</returns>
        public static MessageStatus DbToMessageStatusEnum(object value)
        {
            // Convert.ToInt16 turns null into 0, so a null reads as None. DBNull, or a number
            // outside -32768..32767, throws instead of reaching default. Other unknown numbers
            // read as None.
            switch (Convert.ToInt16(value))
            {
                case DB_MESSAGE_STATUS_NONE:
                    return MessageStatus.None;

                case DB_MESSAGE_STATUS_UNREAD:
                    return MessageStatus.Unread;

                case DB_MESSAGE_STATUS_READ:
                    return MessageStatus.Read;

                case DB_MESSAGE_STATUS_DELETED:
                    return MessageStatus.Deleted;

                case DB_MESSAGE_STATUS_ARCHIVED:
                    return MessageStatus.Archived;

                default:
                    return MessageStatus.None;
            }
        }

        private const int DB_MESSAGE_STATUS_NONE = 0x0;
        private const int DB_MESSAGE_STATUS_UNREAD = 0x1;
        private const int DB_MESSAGE_STATUS_READ = 0x2;
        private const int DB_MESSAGE_STATUS_DELETED = 0x3;
        private const int DB_MESSAGE_STATUS_ARCHIVED = 0x4;
    }
}
