/*
 * Converts production program list fields between enums and stored text: a one-letter status, a
 * one-letter program type and a three-letter secondary type. Each reader maps unknown text to a
 * fallback instead of failing, and only the secondary type reader checks for DBNull before
 * casting.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class PPLEnum
  {
    #region "enum"
    private const string BATCH_PROGRAM = "B";
    private const string QUANTITY_PROGRAM = "Q";
    private const string STATUS_OPEN = "O";
    private const string STATUS_CLOSED = "C";
    private const string STATUS_NEW = "N";
    private const string STATUS_WAITING = "W";
    private const string STATUS_SUSPENDED = "S";
    private const string STATUS_IN_PROCESS = "P";

    private const string DB_TYPE_NONE = "NON";
    private const string DB_TYPE_STANDARD = "STD";
    private const string DB_TYPE_NOTPROG = "NTP";
    #endregion

    #region "methods"

    /// <summary>
    /// New, Closed, Waiting, Suspended and InProcess have their own letters; Open and any other
    /// value fall to the default "O".
    /// </summary>
    public static string PPLStatusEnumToDb(PPLStatus value)
    {
      switch (value)
      {
        case PPLStatus.New:
          return STATUS_NEW;
        case PPLStatus.Closed:
          return STATUS_CLOSED;
        case PPLStatus.Waiting:
          return STATUS_WAITING;
        case PPLStatus.Suspended:
          return STATUS_SUSPENDED;
        case PPLStatus.InProcess:
          return STATUS_IN_PROCESS;
        default:
          return STATUS_OPEN;

      }

    }

    /// <summary>
    /// Only Batch is written as "B"; every other PPLType value becomes "Q".
    /// </summary>
    public static string PPLTypeEnumToDb(PPLType value)
    {
      switch (value)
      {
        case PPLType.Batch:
          return BATCH_PROGRAM;

        default:
          return QUANTITY_PROGRAM;

      }
    }

    public static string PPLType1EnumToDb(PPLType1 value)
    {
      switch (value)
      {
        case PPLType1.NotProgrammed:
          return DB_TYPE_NOTPROG;

        case PPLType1.Standard:
          return DB_TYPE_STANDARD;

        default:
          return DB_TYPE_NONE;

      }
    }

    /// <summary>
    /// The status column must hold a string or null; null and unknown letters, "O" included, read
    /// back as Open.
    /// </summary>
    public static PPLStatus DbToPPLStatusEnum(object value)
    {
      string status = (string)value;

      switch (status)
      {
        case STATUS_NEW:
          return PPLStatus.New;
        case STATUS_CLOSED:
          return PPLStatus.Closed;
        case STATUS_WAITING:
          return PPLStatus.Waiting;
        case STATUS_SUSPENDED:
          return PPLStatus.Suspended;
        case STATUS_IN_PROCESS:
          return PPLStatus.InProcess;
        default:
          return PPLStatus.Open;
      }

    }

    public static PPLType DbToPPLTypeEnum(object value)
    {
      string type = (string)value;

      switch (type)
      {
        case BATCH_PROGRAM:
          return PPLType.Batch;
        default:
          return PPLType.Quantity;
      }
    }

    /// <summary>
    /// DBNull is tested first because the string cast below would throw on it; a null column
    /// therefore gives None, as do "NON" and any unknown code.
    /// </summary>
    public static PPLType1 DbToPPLType1Enum(object value)
    {
      if (value is System.DBNull) return PPLType1.None;

      string type = (string)value;

      switch (type)
      {

        case DB_TYPE_NOTPROG:
          return PPLType1.NotProgrammed;

        case DB_TYPE_STANDARD:
          return PPLType1.Standard;
        default:
          return PPLType1.None;
      }
    }

    #endregion

  }
}
