/*
 * Converts confirm status between the enum and the stored codes NEW, TEMP, PRNT, WAIT and PRNG,
 * with New as the fallback in both directions.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class ConfirmStatusEnum
  {
    #region "enum"
    private const string DB_CONFIRM_STATUS_NEW = "NEW";
    private const string DB_CONFIRM_STATUS_TEMP = "TEMP";
    private const string DB_CONFIRM_STATUS_PRINTED = "PRNT";
    private const string DB_CONFIRM_STATUS_WAITING = "WAIT";
    private const string DB_CONFIRM_STATUS_PRINTING = "PRNG";
    #endregion

    #region "methods"

    /// <summary>
    /// New has no case of its own; it and any unlisted value reach the default and are written as
    /// "NEW".
    /// </summary>
    public static string ConfirmStatusEnumToDb(ConfirmStatus value)
    {
      switch (value)
      {
        case ConfirmStatus.Temp: return DB_CONFIRM_STATUS_TEMP;
        case ConfirmStatus.Printed: return DB_CONFIRM_STATUS_PRINTED;
        case ConfirmStatus.Waiting: return DB_CONFIRM_STATUS_WAITING;
        case ConfirmStatus.Printing: return DB_CONFIRM_STATUS_PRINTING;
        default: return DB_CONFIRM_STATUS_NEW;
      }

    }

    /// <summary>
    /// The cast needs a string or null; null and any unrecognised code read back as New, so a
    /// stored "NEW" and an unknown code give the same result.
    /// </summary>
    public static ConfirmStatus DbToConfirmStatusEnum(object value)
    {
      string status = (string)value;

      switch (status)
      {
        case DB_CONFIRM_STATUS_TEMP: return ConfirmStatus.Temp;
        case DB_CONFIRM_STATUS_PRINTED: return ConfirmStatus.Printed;
        case DB_CONFIRM_STATUS_WAITING: return ConfirmStatus.Waiting;
        case DB_CONFIRM_STATUS_PRINTING: return ConfirmStatus.Printing;
        default: return ConfirmStatus.New;
      }

    }
    #endregion
  }

}
