/*
 * Translates ConsumeConfirmation values to the byte codes 0, 1 and 2 stored in the database, and
 * back. When reading, null, DBNull and any unmatched byte all become None. When writing, any
 * unmatched enum value becomes 0, so None is the shared fallback in both directions.
 */
using System;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    public static class ConsumeConfirmationEnum
    {
        #region Costanti Database

        private const Byte DB_CONSUME_CONFIRMATION_NONE = 0;
        private const Byte DB_CONSUME_CONFIRMATION_CONSUME = 1;
        private const Byte DB_CONSUME_CONFIRMATION_CONFIRMATION = 2;

        #endregion

        public static Byte ConsumeConfirmationEnumToDb(ConsumeConfirmation value)
        {
            switch (value)
            {
                case ConsumeConfirmation.Confirmation:
                    return DB_CONSUME_CONFIRMATION_CONFIRMATION;
                case ConsumeConfirmation.Consume:
                    return DB_CONSUME_CONFIRMATION_CONSUME;
                default:
                case ConsumeConfirmation.None:
                    return DB_CONSUME_CONFIRMATION_NONE;
            }
        }

        public static ConsumeConfirmation DbToConsumeConfirmationEnum(object value)
        {
            if (value == null || value is DBNull) return ConsumeConfirmation.None;
            // Convert.ToByte accepts convertible numbers and numeric strings, so a stored int 2 or
            // the string "2" both give Confirmation. A value above 255 or a non-numeric string
            // makes it throw.
            switch (Convert.ToByte(value))
            {
                case DB_CONSUME_CONFIRMATION_CONFIRMATION:
                    return ConsumeConfirmation.Confirmation;
                case DB_CONSUME_CONFIRMATION_CONSUME:
                    return ConsumeConfirmation.Consume;
                default:
                case DB_CONSUME_CONFIRMATION_NONE:
                    return ConsumeConfirmation.None;
            }
        }
    }
}
