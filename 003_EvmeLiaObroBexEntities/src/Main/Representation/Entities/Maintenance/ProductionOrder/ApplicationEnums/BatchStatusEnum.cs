/*
 * Converts batch status to and from stored text, but only one code exists: every BatchStatus is
 * written as "NEW" and every string or null read gives New, while a non-string value such as
 * DBNull makes the cast throw.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class BatchStatusEnum
  {
    #region "enum"
    private const string DB_BATCH_STATUS_NEW = "NEW";
    #endregion

    #region "methods"

    public static string BatchStatusEnumToDb(BatchStatus value)
    {
      switch (value)
      {
        default: return DB_BATCH_STATUS_NEW;
      }
    }

    public static BatchStatus DbToBatchStatusEnum(object value)
    {
      string status = (string)value;

      switch (status)
      {
        default: return BatchStatus.New;
      }
    }
    #endregion
  }
}
