using System;

namespace Evmelia.ObroBex.Entities.ApplicationEnums {
    /// <summary>
    /// Represents a Label colour in the system
    /// </summary>
    public static class LabeColourEnum
    {
        const string DB_COLOUR_GREEN = "GREEN";
        const string DB_COLOUR_YELLOW = "YELLOW";
        const string DB_COLOUR_RED = "RED";
        const string DB_COLOUR_WHITE = "WHITE";

        /// <summary>
        /// Converts an enum LabelColour into a string for the Database
        /// </summary>
        /// <param name="value">an enum value</param>
        /// <returns>a string for the database</returns>
        public static String LabelColourEnumToDb(LabelColour value)
        {
            switch (value)
            {
                case LabelColour.Green:
                    return DB_COLOUR_GREEN;
                case LabelColour.Yellow:
                    return DB_COLOUR_YELLOW;
                case LabelColour.Red:
                    return DB_COLOUR_RED;
                default:
                    // White, and any value outside the enum, is written as WHITE.
                    return DB_COLOUR_WHITE;
            }
        }

        /// <summary>
        /// Converts a string into a LabelColour enum value
        /// </summary>
        /// <param name="value">Db Table Label_Colour's entry's value</param>
        /// <returns>a LabelColour enum value</returns>
        public static LabelColour DbToLabelColourEnum(object value)
        {
            // The value must be a string or null, since DBNull or another type makes the cast
            // throw. Matching is exact and case-sensitive. Null, unknown or "green" all read as
            // White.
            switch ((String)value)
            {
                case DB_COLOUR_GREEN:
                    return LabelColour.Green;
                case DB_COLOUR_YELLOW:
                    return LabelColour.Yellow;
                case DB_COLOUR_RED:
                    return LabelColour.Red;
                default:
                    return LabelColour.White;
            }
        }
    }
}
