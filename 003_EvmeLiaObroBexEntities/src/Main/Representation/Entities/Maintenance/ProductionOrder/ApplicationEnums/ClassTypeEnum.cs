/*
 * Maps ClassType to and from the stored codes CL1A to CL4, with a nullable reader that reports
 * unknown codes and a lenient reader built on it that falls back to Type4.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class ClassTypeEnum
  {
    #region "enum db"
    public const string DB_CLASS_1A = "CL1A";
    public const string DB_CLASS_1B = "CL1B";
    public const string DB_CLASS_2 = "CL2";
    public const string DB_CLASS_3 = "CL3";
    public const string DB_CLASS_4 = "CL4";
    #endregion

    #region "methods"
    /// <summary>
    /// Type4 and any value other than the four listed fall through to "CL4".
    /// </summary>
    public static string ClassTypeEnumToDb(ClassType value)
    {
      switch (value)
      {
        case ClassType.Type1A:
          return DB_CLASS_1A;
        case ClassType.Type1B:
          return DB_CLASS_1B;
        case ClassType.Type2:
          return DB_CLASS_2;
        case ClassType.Type3:
          return DB_CLASS_3;
        default:
          return DB_CLASS_4;
      }
    }

    /// <summary>
    /// Unknown codes become Type4 here, so "CL4" and an unrecognised code such as "CL9" read the
    /// same.
    /// </summary>
    public static ClassType DbToClassTypeEnum(object value)
    {
      ClassType? result = DbToClassTypeNullableEnum(value);

      return result == null ? ClassType.Type4 : result.Value;
    }

    public static ClassType? DbToClassTypeNullableEnum(object value)
    {
      // Convert.ToString turns null and DBNull into an empty string and also accepts non-string
      // values; anything that does not exactly match a code gives null.
      switch (System.Convert.ToString(value))
      {
        case DB_CLASS_1A:
          return ClassType.Type1A;
        case DB_CLASS_1B:
          return ClassType.Type1B;
        case DB_CLASS_2:
          return ClassType.Type2;
        case DB_CLASS_3:
          return ClassType.Type3;
        case DB_CLASS_4:
          return ClassType.Type4;
        default:
          return null;
      }

    }
    #endregion
  }

}
