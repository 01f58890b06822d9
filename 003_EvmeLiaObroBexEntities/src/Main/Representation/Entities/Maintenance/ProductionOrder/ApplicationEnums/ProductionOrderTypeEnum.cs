/*
 * Converts production order type between the enum and the stored codes NON, STD, SPL, OUT and RWK,
 * with None as the fallback in both directions.
 */
namespace Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums
{
  public static class ProductionOrderTypeEnum
  {
    #region "enum"
    private const string DB_PRODUCTION_ORDER_TYPE_NONE = "NON";
    private const string DB_PRODUCTION_ORDER_TYPE_STANDARD = "STD";
    private const string DB_PRODUCTION_ORDER_TYPE_SPECIAL = "SPL";
    private const string DB_PRODUCTION_ORDER_TYPE_OUTSIDE = "OUT";
    private const string DB_PRODUCTION_ORDER_TYPE_REWORK = "RWK";
    #endregion

    #region "methods"

    public static string ProductionOrderTypeEnumToDb(ProductionOrderType value)
    {
      switch (value)
      {
        case ProductionOrderType.Special:
          return DB_PRODUCTION_ORDER_TYPE_SPECIAL;
        case ProductionOrderType.Outside:
          return DB_PRODUCTION_ORDER_TYPE_OUTSIDE;
        case ProductionOrderType.Standard:
          return DB_PRODUCTION_ORDER_TYPE_STANDARD;
        case ProductionOrderType.Rework:
          return DB_PRODUCTION_ORDER_TYPE_REWORK;
      }


      // Reached by None and by any value without a case above, since the switch has no default.
      return DB_PRODUCTION_ORDER_TYPE_NONE;
    }

    public static ProductionOrderType DbToProductionOrderTypeEnum(object value)
    {
      // DBNull has to be handled before the string cast, which would otherwise throw
      // InvalidCastException; other non-string values still throw there. Null, "NON" and unknown
      // codes reach the final return and give None.
      if (value is System.DBNull) return ProductionOrderType.None;

      string type = (string)value;

      switch (type)
      {
        case DB_PRODUCTION_ORDER_TYPE_SPECIAL:
          return ProductionOrderType.Special;
        case DB_PRODUCTION_ORDER_TYPE_OUTSIDE:
          return ProductionOrderType.Outside;
        case DB_PRODUCTION_ORDER_TYPE_STANDARD:
          return ProductionOrderType.Standard;
        case DB_PRODUCTION_ORDER_TYPE_REWORK:
          return ProductionOrderType.Rework;
      }

      return ProductionOrderType.None;
    }


    #endregion

  }

}
