/*
 * Translates EventTypeValue members to the integer codes stored in the database and back, using
 * two switches over the same eight constants. Unknown input falls back to Equal, or to its code 4,
 * in either direction.
 */
using System;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    public static class EventTypeValueEnum
    {
        private const int DB_UPEDGE_TRIGGER = 0;
        private const int DB_DOWNEDGE_TRIGGER = 2;
        private const int DB_EQUALS = 4;
        private const int DB_MINOR_EQUALS = 8;
        private const int DB_MAJOR_EQUALS = 16;
        private const int DB_BETWEEN = 32;
        private const int DB_NOT_BETWEEN = 64;
        private const int DB_ONCHANGE = 128;

        /// <summary>
        /// Each of the eight members maps to a distinct code, and DbEventTypeValueEnum maps that
        /// code back to the same member. Both switches must therefore be edited together.
        /// </summary>
        public static int EventTypeValueEnumToDb(EventTypeValue value)
        {
            switch (value)
            {
                case EventTypeValue.UpEdgeTrigger:
                    return DB_UPEDGE_TRIGGER; ;
                case EventTypeValue.DownEdgeTrigger:
                    return DB_DOWNEDGE_TRIGGER;
                case EventTypeValue.Equal:
                    return DB_EQUALS;
                case EventTypeValue.MinorEqual:
                    return DB_MINOR_EQUALS;
                case EventTypeValue.MajorEqual:
                    return DB_MAJOR_EQUALS;
                case EventTypeValue.Between:
                    return DB_BETWEEN;
                case EventTypeValue.NotBetween:
                    return DB_NOT_BETWEEN;
                case EventTypeValue.OnChange:
                    return DB_ONCHANGE;
            }
            // This line is reached for a value outside the eight cases. It is stored as 4, which
            // reads back as Equal.
            return DB_EQUALS;
        }

        public static EventTypeValue DbEventTypeValueEnum(object value)
        {
            // Convert.ToInt32 accepts boxed numbers and numeric strings. Null converts to 0, so a
            // null value reads as UpEdgeTrigger rather than the Equal fallback. A non-numeric
            // string throws FormatException.
            int tmpValue = System.Convert.ToInt32(value);
            switch (tmpValue)
            {
                case DB_UPEDGE_TRIGGER: 
                    return EventTypeValue.UpEdgeTrigger;
                case DB_DOWNEDGE_TRIGGER:
                    return EventTypeValue.DownEdgeTrigger;
                case DB_EQUALS:
                    return EventTypeValue.Equal;
                case DB_MINOR_EQUALS:
                    return EventTypeValue.MinorEqual;
                case DB_MAJOR_EQUALS:
                    return EventTypeValue.MajorEqual;
                case DB_BETWEEN:
                    return EventTypeValue.Between;
                case DB_NOT_BETWEEN:
                    return EventTypeValue.NotBetween;
                case DB_ONCHANGE:
                    return EventTypeValue.OnChange;
            }
            // Any other integer, for example 3 or 256, reads back as Equal.
            return EventTypeValue.Equal;
        }
    }
}
