/*
 * Converts bench tube status between the enum and the stored codes WAIT, INPR and CNSD, with
 * Waiting as the fallback in both directions.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class BenchTubeStatusEnum
  {
    #region "enum"
    private const string DB_BENCH_TUBE_STATUS_WAITING = "WAIT";
    private const string DB_BENCH_TUBE_STATUS_INPROCESS = "INPR";
    private const string DB_BENCH_TUBE_STATUS_CONSUMED = "CNSD";
    #endregion

    #region "methods"

    /// <summary>
    /// Unlisted enum values are written as "WAIT", so writing never yields an empty code.
    /// </summary>
    public static string BenchTubeStatusEnumToDb(BenchTubeStatus value)
    {
      switch (value)
      {
        case BenchTubeStatus.Consumed: return DB_BENCH_TUBE_STATUS_CONSUMED;
        case BenchTubeStatus.InProcess: return DB_BENCH_TUBE_STATUS_INPROCESS;
        case BenchTubeStatus.Waiting: return DB_BENCH_TUBE_STATUS_WAITING;
        default: return DB_BENCH_TUBE_STATUS_WAITING;
      }

    }

    /// <summary>
    /// The value must be a string or null, or the cast throws; null and unknown codes both read
    /// back as Waiting.
    /// </summary>
    public static BenchTubeStatus DbToBenchTubeStatusEnum(object value)
    {
      string status = (string)value;

      switch (status)
      {
        case DB_BENCH_TUBE_STATUS_CONSUMED: return BenchTubeStatus.Consumed;
        case DB_BENCH_TUBE_STATUS_INPROCESS: return BenchTubeStatus.InProcess;
        case DB_BENCH_TUBE_STATUS_WAITING: return BenchTubeStatus.Waiting;
        default: return BenchTubeStatus.Waiting;
      }

    }

    #endregion

  }

}
