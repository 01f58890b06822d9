/*
 * Declares measurement frequency units and data types, whose implicit values follow declaration
 * order, so Unknown is 4.
 */
using System;

namespace Evmelia.ObroBex.Entities.XR.ApplicationEnums
{
    public enum MeasureUnitFrequency
    {
        Minutes = 0,
        Workpieces,
        Other
    }
    public enum MeasureTypeDataType
    {
        Numeric = 0,
        Boolean,
        Date,
        Text,
        Unknown
    }
}
