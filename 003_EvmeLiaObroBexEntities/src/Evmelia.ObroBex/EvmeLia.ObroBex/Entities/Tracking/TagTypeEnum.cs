/*
 * Reads a stored tag type code by its text. The values "0", "2", "4", "8" and "100" select string,
 * int, double, bool and struct, and any other text gives StringValue. A null value throws
 * NullReferenceException on ToString.
 */
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    public static class TagTypeEnum
    {
        public static TagType DBToTagTypeEnum(object value)
        {
            switch (value.ToString())
            {
                case "0":
                    return TagType.StringValue;
                case "2":
                    return TagType.IntValue;
                case "4":
                    return TagType.DoubleValue;
                case "8":
                    return TagType.BoolValue;
                case "100":
                    return TagType.StructValue;
                default:
                    return TagType.StringValue;
            }
                
        }
    }
}
