/*
 * Stores picking mode as a byte from 0 to 3 (None, Quantity, Batch, Assigned), with None as the
 * fallback in both directions.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class PickingModeEnum
  {
    #region "enum"
    private const byte DB_PICKING_MODE_NONE = 0;
    private const byte DB_PICKING_MODE_QUANTITY = 1;
    private const byte DB_PICKING_MODE_BATCH = 2;
    private const byte DB_PICKING_MODE_ASSIGNED = 3;
    #endregion

    #region "methods"

    /// <summary>
    /// Unlisted values are written as 0, the same byte as None.
    /// </summary>
    public static byte PickingModeEnumToDb(PickingMode value)
    {
      switch (value)
      {
        case PickingMode.Batch: return DB_PICKING_MODE_BATCH;
        case PickingMode.None: return DB_PICKING_MODE_NONE;
        case PickingMode.Quantity: return DB_PICKING_MODE_QUANTITY;
        case PickingMode.Assigned: return DB_PICKING_MODE_ASSIGNED;
        default: return DB_PICKING_MODE_NONE;
      }


    }

    public static PickingMode DbToPickingModeEnum(object value)
    {
      // Convert.ToByte turns null into 0, which reads as None. DBNull throws InvalidCastException
      // and values below 0 or above 255 throw OverflowException, while in-range unknown values
      // such as 7 read as None.
      byte status = System.Convert.ToByte(value);

      switch (status)
      {
        case DB_PICKING_MODE_NONE: return PickingMode.None;
        case DB_PICKING_MODE_BATCH: return PickingMode.Batch;
        case DB_PICKING_MODE_QUANTITY: return PickingMode.Quantity;
        case DB_PICKING_MODE_ASSIGNED: return PickingMode.Assigned;
        default: return PickingMode.None;
      }

    }
    #endregion
  }

}
