/*
 * Converts between the FeatureType enum and the one-character codes kept in the characteristics'
 * type database field, in both directions. FeatureTypeEnumToDb gives each of the six listed values
 * its code, and DbToFeatureTypeEnum reads that code back as the same value. The two directions
 * fall back differently on unknown input: writing gives an empty string, and reading gives Char.
 */
using System;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    /// <summary>
    /// defines feature type enums that can be used in charactheristics' type database field
    /// </summary>
    public static class FeatureTypeEnum
    {
        const string DB_FEATURE_TYPE_NUMERIC = "N";
        const string DB_FEATURE_TYPE_CHAR = "C";
        const string DB_FEATURE_TYPE_DATETIME = "D";
        const string DB_FEATURE_TYPE_DOUBLEVALUE = "2";
        const string DB_FEATURE_TYPE_YESNO = "B";
        const string DB_FEATURE_TYPE_BLOB = "L";

        public static String FeatureTypeEnumToDb(FeatureType value)
        {
            switch (value)
            {
                case FeatureType.Char:
                    return DB_FEATURE_TYPE_CHAR;
                case FeatureType.Date_Time:
                    return DB_FEATURE_TYPE_DATETIME;
                case FeatureType.DoubleValue:
                    return DB_FEATURE_TYPE_DOUBLEVALUE;
                case FeatureType.Numeric:
                    return DB_FEATURE_TYPE_NUMERIC;
                case FeatureType.YesNo:
                    return DB_FEATURE_TYPE_YESNO;
                case FeatureType.Blob:
                    return DB_FEATURE_TYPE_BLOB;
            }
            // An enum value outside the six cases, such as an integer cast to FeatureType, gives
            // an empty string, which DbToFeatureTypeEnum would read back as Char.
            return string.Empty;
        }

        public static FeatureType DbToFeatureTypeEnum(object value)
        {
            // The cast throws InvalidCastException when the object is not a string, for example
            // DBNull. A null reference casts fine, matches no case and ends as Char.
            switch ((String)value)
            {
                case DB_FEATURE_TYPE_CHAR:
                    return FeatureType.Char;
                case DB_FEATURE_TYPE_DATETIME:
                    return FeatureType.Date_Time;
                case DB_FEATURE_TYPE_DOUBLEVALUE:
                    return FeatureType.DoubleValue;
                case DB_FEATURE_TYPE_NUMERIC:
                    return FeatureType.Numeric;
                case DB_FEATURE_TYPE_YESNO:
                    return FeatureType.YesNo;
                case DB_FEATURE_TYPE_BLOB:
                    return FeatureType.Blob;
            }

            // Any unknown code, including empty or null, reads as Char, so a bad stored value
            // looks like an ordinary character feature.
            return FeatureType.Char;
        }
    }
}
