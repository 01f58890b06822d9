/*
 * Converts the production order split value between the enum and the stored codes "N", "FAT" and
 * "SON", with None as the fallback in both directions.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class ProductionOrderSplitEnum
  {
    #region "enum"
    private const string DB_PRODUCTION_ORDER_SPLIT_MODE_NONE = "N";
    private const string DB_PRODUCTION_ORDER_SPLIT_MODE_FATHER = "FAT";
    private const string DB_PRODUCTION_ORDER_SPLIT_MODE_SON = "SON";
    #endregion

    #region "methods"

    public static string ProductionOrderSplitEnumToDb(ProductionOrderSplit value)
    {
      switch (value)
      {
        case ProductionOrderSplit.Father:
          return DB_PRODUCTION_ORDER_SPLIT_MODE_FATHER;
        case ProductionOrderSplit.Son:
          return DB_PRODUCTION_ORDER_SPLIT_MODE_SON;
      }


      // None and any other value not matched above are written as "N".
      return DB_PRODUCTION_ORDER_SPLIT_MODE_NONE;
    }

    public static ProductionOrderSplit DbToProductionOrderSplitEnum(object value)
    {
      // DBNull is checked before conversion, and Convert.ToString then accepts any value, so "N",
      // null, the empty string and unknown codes all read back as None.
      if (value is System.DBNull) return ProductionOrderSplit.None;

      string type = System.Convert.ToString(value);

      switch (type)
      {
        case DB_PRODUCTION_ORDER_SPLIT_MODE_FATHER:
          return ProductionOrderSplit.Father;
        case DB_PRODUCTION_ORDER_SPLIT_MODE_SON:
          return ProductionOrderSplit.Son;
      }

      return ProductionOrderSplit.None;
    }


    #endregion

  }

}
