using System;

namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
{
    /// <summary> Static Class to support WhereOperator as Database string </summary>
    public static class WhereOperatorEnum
    {
        /// <summary> string "  " for none Comparison </summary>
        private const string DB_NONE = "  ";
        /// <summary> string " = " for Equality Comparison </summary>
        private const string DB_EQUALS = " = ";
        /// <summary> string " like " for Like_s Comparison </summary>
        private const string DB_LIKE = " like ";
        /// <summary> string " in " for In Comparison </summary>
        private const string DB_IN = " in ";
        /// <summary> string " &lt; " for WhereOperator.Minor Comparison </summary>
        private const string DB_MINOR = " < ";
        /// <summary> string " &lt;= " for WhereOperator.MinorEqual Comparison </summary>
        private const string DB_MINOR_EQUAL = " <= ";
        /// <summary> string " &gt; " for WhereOperator.Major Comparison </summary>
        private const string DB_MAJOR = " > ";
        /// <summary> string " &gt;= " for WhereOperator.MajorEqual Comparison </summary>
        private const string DB_MAJOR_EQUAL = " >= ";
        
        /// <summary> transform a WhereOperator Enumeration in a database string </summary>
        /// <param name="value"></param>
        public static string WhereOperatorEnumToDb(WhereOperator value)
        {
            // Each operator carries a leading and a trailing space, so it can sit directly between
            // two operands: "Qty" + " >= " + "5" gives "Qty >= 5". None and unmapped values give
            // two spaces.
            switch (value)
            {
                case WhereOperator.Equals:
                    return DB_EQUALS;
                case WhereOperator.Like:
                    return DB_LIKE;
                case WhereOperator.In:
                    return DB_IN;
                case WhereOperator.Minor:
                    return DB_MINOR;
                case WhereOperator.MinorEqual:
                    return DB_MINOR_EQUAL;
                case WhereOperator.Major:
                    return DB_MAJOR;
                case WhereOperator.MajorEqual:
                    return DB_MAJOR_EQUAL;
                default:
                    return DB_NONE;
            }
        }
    }
}
