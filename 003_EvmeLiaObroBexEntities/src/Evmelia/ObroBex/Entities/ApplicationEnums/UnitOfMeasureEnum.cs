/*
 * Maps UnitOfMeasure values to and from their database text, which is the member name.
 */
using System;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    /// <summary>
    /// DB mapping of <c>UnitOfMeasure</c>: the DB value is the unit's name.
    /// </summary>
    public static class UnitOfMeasureEnum
    {
        public static string UnitOfMeasureEnumToDb(UnitOfMeasure value)
        {
            return Enum.IsDefined(typeof(UnitOfMeasure), value) ? value.ToString() : string.Empty;
        }

        public static UnitOfMeasure DbToUnitOfMeasureEnum(object value)
        {
            string dbText = value as string;
            if (dbText != null && Enum.IsDefined(typeof(UnitOfMeasure), dbText))
                return (UnitOfMeasure)Enum.Parse(typeof(UnitOfMeasure), dbText);
            // Null, non-string values, and names that are not defined all fall back to None. The
            // name check is case-sensitive.
            return UnitOfMeasure.None;
        }
    }
}
