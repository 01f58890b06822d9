/*
 * Converts a numeric database direction code to the Direction enum. The value 2 gives Out; 0, any
 * other number, and null (which Convert turns into 0) give In.
 */
using System;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Tracking.ApplicationEnums
{
    public static class DirectionEnum
    {
        public static Direction DbDirectionToEnum(object value)
        {
            Int16 tmp = System.Convert.ToInt16(value);
            switch (tmp)
            {
                case 0:
                    return Direction.In;
                case 2:
                    return Direction.Out;
                default:
                    return Direction.In;

            }
                
        }
    }
}
