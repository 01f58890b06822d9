/*
 * Stores the verify level as a byte, with Green as 0, Yellow as 1 and Red as 2, and Green as the
 * fallback in both directions.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class VerifyLevelEnum
  {
    #region "enum"
    private const byte DB_VERIFY_LEVEL_GREEN = 0;
    private const byte DB_VERIFY_LEVEL_YELLOW = 1;
    private const byte DB_VERIFY_LEVEL_RED = 2;
    #endregion

    #region "methods"

    public static byte VerifyLevelEnumToDb(VerifyLevel value)
    {
      switch (value)
      {
        case VerifyLevel.Green: return DB_VERIFY_LEVEL_GREEN;
        case VerifyLevel.Yellow: return DB_VERIFY_LEVEL_YELLOW;
        case VerifyLevel.Red: return DB_VERIFY_LEVEL_RED;
      }

      return DB_VERIFY_LEVEL_GREEN;
    }

    public static VerifyLevel DbToVerifyLevelEnum(object value)
    {
      // Null converts to 0 and reads as Green, and so does an in-range unknown value such as 5;
      // DBNull or a value outside 0 to 255 throws before the switch.
      byte status = System.Convert.ToByte(value);

      switch (status)
      {
        case DB_VERIFY_LEVEL_GREEN: return VerifyLevel.Green;
        case DB_VERIFY_LEVEL_YELLOW: return VerifyLevel.Yellow;
        case DB_VERIFY_LEVEL_RED: return VerifyLevel.Red;
      }

      return VerifyLevel.Green;
    }
    #endregion
  }

}
