/*
 * Stores the quantity flag as a short, with Low as -1, Good as 0 and Over as 1, and Low as the
 * fallback in both directions.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class OprQtyFlagEnum
  {
    #region "enum"
    private const short DB_OPR_QTY_FLAG_LOW = -1;
    private const short DB_OPR_QTY_FLAG_GOOD = 0;
    private const short DB_OPR_QTY_FLAG_OVER = 1;
    #endregion

    #region "methods"

    public static short OprQtyFlagToDb(OprQtyFlag value)
    {
      switch (value)
      {
        case OprQtyFlag.Low: return DB_OPR_QTY_FLAG_LOW;
        case OprQtyFlag.Good: return DB_OPR_QTY_FLAG_GOOD;
        case OprQtyFlag.Over: return DB_OPR_QTY_FLAG_OVER;
        default: return DB_OPR_QTY_FLAG_LOW;
      }

    }

    public static OprQtyFlag DbToOprQtyFlag(object value)
    {
      // Convert.ToInt16 turns null into 0, so null reads as Good. DBNull throws
      // InvalidCastException, a value beyond short range throws OverflowException, and any other
      // number such as 2 reads as Low.
      short status = System.Convert.ToInt16(value);

      switch (status)
      {
        case DB_OPR_QTY_FLAG_LOW: return OprQtyFlag.Low;
        case DB_OPR_QTY_FLAG_GOOD: return OprQtyFlag.Good;
        case DB_OPR_QTY_FLAG_OVER: return OprQtyFlag.Over;
        default: return OprQtyFlag.Low;
      }

    }
    #endregion
  }

}
