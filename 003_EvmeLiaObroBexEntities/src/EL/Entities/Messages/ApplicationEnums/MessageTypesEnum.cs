using System;

namespace Evmelia.ObroBex.Entities.Messages
{
    /// <summary>
    /// Maps MessageTypes to and from the integer stored in the database. Keep the constants and
    /// both switches in step.
    /// </summary>
    public static class MessageTypesEnum
    {
        /// <summary>
        /// Convertitore dal tipo MessageTypes del front end al valore del database
        /// </summary>
        /// <param name="value">tipo restituito dal front end</param>
        /// <returns>Restituisce il valore del database corrispondente</returns>
        public static int MessageTypesEnumToDB(MessageTypes value)
        {
            // Unlisted values are written as 0, so they read back as None.
            switch (value)
            {
                case MessageTypes.None:
                    return DB_MESSAGE_TYPE_NONE;

                case MessageTypes.Alert:
                    return DB_MESSAGE_TYPE_ALLERT;

                case MessageTypes.Error:
                    return DB_MESSAGE_TYPE_ERROR;

                case MessageTypes.Information:
                    return DB_MESSAGE_TYPE_INFO;

                default:
                    return DB_MESSAGE_TYPE_NONE;
            }
        }

        /// <summary>
        /// Convertitore dal tipo restituito dal database al tipo MessageTypes
        /// </summary>
        /// <param name="value">oggetto restituito dal database</param>
        /// <returns>Restituisce il tipo MessageTypes rappresentativo</returns>
        public static MessageTypes DbToMessageTypesEnum(object value)
        {
            // A null reads as None because Convert.ToInt16 returns 0 for it. DBNull, or an
            // out-of-range number, throws. Codes above 3 read as None.
            switch (Convert.ToInt16(value))
            {
                case DB_MESSAGE_TYPE_NONE:
                    return MessageTypes.None;

                case DB_MESSAGE_TYPE_ALLERT:
                    return MessageTypes.Alert;

                case DB_MESSAGE_TYPE_ERROR:
                    return MessageTypes.Error;

                case DB_MESSAGE_TYPE_INFO:
                    return MessageTypes.Information;

                default:
                    return MessageTypes.None;
            }
        }

        private const int DB_MESSAGE_TYPE_NONE = 0x0;
        private const int DB_MESSAGE_TYPE_ALLERT = 0x1;
        private const int DB_MESSAGE_TYPE_ERROR = 0x2;
        private const int DB_MESSAGE_TYPE_INFO = 0x3;
    }
}
