using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums
{
  /// <summary>
  /// Invetory row Status Enum.
  /// </summary>
  public class InventoryRowStatusEnum
  {
    #region DB mapping

    /// <summary>
    /// Inentory Row status Confirmed.
    /// </summary>
    private const string DB_INVENTORY_ROW_STATUS_CONFIRMED = "CNFR";

    /// <summary>
    /// Inentory Row status NotConfirmed.
    /// </summary>
    private const string DB_INVENTORY_ROW_STATUS_NOTCONF = "NOCN";

    #endregion

    /// <summary>
    /// Holds the status only; the DB code is worked out on each DbText read rather than stored,
    /// unlike the shape and bundle wrappers below, which fix _dbText at construction.
    /// </summary>
    InventoryRowStatus _value;
    /// <summary>
    /// Inventory row status value
    /// </summary>
    /// <param name="value"><c>InventoryRowStatus</c> value.</param>
    public InventoryRowStatusEnum(InventoryRowStatus value)
    {
      _value = value;
    }

    /// <summary>
    /// Inventory row status value
    /// </summary>
    public InventoryRowStatus Value
    {
      get
      {
        return _value;
      }
      set
      {
        _value = value;
      }
    }

    /// <summary>
    /// Inventory row status local text
    /// </summary>
    public string LocalText
    {
      get
      {
        // The translation key is "InventoryRowStatus." plus the enum member name, so renaming a
        // member changes the key QuickTranslator looks up.
        return QuickTranslator.Translate("InventoryRowStatus." + _value.ToString());
      }
    }

    /// <summary>
    /// Inventory row status value
    /// </summary>
    public string DbText
    {
      get
      {
        // Worked out on every read, so it follows any later change made through the Value setter.
        return RowStatusEnumToDb(this.Value);
      }
    }

    /// <summary>
    /// Inventory row status to DB values
    /// </summary>
    /// <param name="value">The inventory row status value to be converted to DB enum.</param>
    /// <returns>Inventory row status corresponding DB value.</returns>
    public static string RowStatusEnumToDb(InventoryRowStatus value)
    {
      // Any value not listed, such as an undefined integer cast to the enum, yields an empty
      // string rather than an exception.
      switch (value)
      {
        case InventoryRowStatus.Confirmed:
          return DB_INVENTORY_ROW_STATUS_CONFIRMED;
        case InventoryRowStatus.NotConfirmed:
          return DB_INVENTORY_ROW_STATUS_NOTCONF;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// DB to inventory row status. 
    /// </summary>
    /// <param name="value">DB value to be mapped to inventory row status enum.</param>
    /// <returns>DB to inventory row status corresponding value.</returns>
    public static InventoryRowStatus DbToRowStatusEnum(object value)
    {
      // The cast throws InvalidCastException for anything that is not a string, DBNull included; a
      // null reference goes to the default branch.
      switch ((string)value)
      {
      
        case DB_INVENTORY_ROW_STATUS_CONFIRMED:
          return InventoryRowStatus.Confirmed;
        case DB_INVENTORY_ROW_STATUS_NOTCONF:
          return InventoryRowStatus.NotConfirmed;
        // Unknown codes, null and the empty string all read back as NotConfirmed, so an empty
        // result from RowStatusEnumToDb comes back as NotConfirmed.
        default:
          return InventoryRowStatus.NotConfirmed;
      }
    }
  }

  /// <summary>
  /// Inventory Status Enum.
  /// </summary>
  public class InventoryStatusEnum
  {

    #region DB mapping

    /// <summary>
    /// Inentory Status Confirmed.
    /// </summary>
    private const string DB_INVENTORY_STATUS_CONFIRMED = "CNFR";

    /// <summary>
    /// Inentory Status In Processs.
    /// </summary>
    private const string DB_INVENTORY_STATUS_INPROC = "INPR";

    /// <summary>
    /// Inentory Status Reversed.
    /// </summary>
    private const string DB_INVENTORY_STATUS_REVERSED = "REVS";

    /// <summary>
    /// Inentory Status Canceled.
    /// </summary>
    private const string DB_INVENTORY_STATUS_CANCELED = "CANC";

    #endregion

    /// <summary>
    /// Same layout as InventoryRowStatusEnum: a settable value, with the DB code worked out on
    /// read.
    /// </summary>
    InventoryStatus _value;
    /// <summary>
    /// Inventory status value
    /// </summary>
    /// <param name="value"><c>InventoryStatus</c> value.</param>
    public InventoryStatusEnum(InventoryStatus value)
    {
      _value = value;
    }

    /// <summary>
    /// Inventory status value
    /// </summary>
    public InventoryStatus Value
    {
      get
      {
        return _value;
      }
      set
      {
        _value = value;
      }
    }

    /// <summary>
    /// Inventory status local text
    /// </summary>
    public string LocalText
    {
      get
      {
        // The translation key is "InventoryStatus." plus the member name.
        return QuickTranslator.Translate("InventoryStatus." + _value.ToString());
      }
    }

    /// <summary>
    /// Inventory status value
    /// </summary>
    public string DbText
    {
      get
      {
        // Resolves to this class's InventoryStatus overload, not the one in
        // InventoryRowStatusEnum.
        return RowStatusEnumToDb(this.Value);
      }
    }

    /// <summary>
    /// Inventory status to DB values
    /// </summary>
    /// <param name="value">The inventory status value to be converted to DB enum.</param>
    /// <returns>Inventory status corresponding DB value.</returns>
    public static string RowStatusEnumToDb(InventoryStatus value)
    {
      switch (value)
      {
        case InventoryStatus.Confirmed:
          return DB_INVENTORY_STATUS_CONFIRMED;
        case InventoryStatus.InProcess:
          return DB_INVENTORY_STATUS_INPROC;
        case InventoryStatus.Reversed:
          return DB_INVENTORY_STATUS_REVERSED;
        case InventoryStatus.Canceled:
          return DB_INVENTORY_STATUS_CANCELED;
        // An unlisted value maps to the Canceled code, never to an empty string, unlike the other
        // ToDb methods in this file.
        default:
          return DB_INVENTORY_STATUS_CANCELED;
      }
    }

    /// <summary>
    /// DB to inventory status. 
    /// </summary>
    /// <param name="value">DB value to be mapped to inventory status enum.</param>
    /// <returns>DB to inventory status corresponding value.</returns>
    public static InventoryStatus DbToRowStatusEnum(object value)
    {
      // The cast throws InvalidCastException for non-string input such as DBNull; null goes to the
      // default branch.
      switch ((string)value)
      {

        case DB_INVENTORY_STATUS_CONFIRMED:
          return InventoryStatus.Confirmed;
        case DB_INVENTORY_STATUS_INPROC:
          return InventoryStatus.InProcess;
        case DB_INVENTORY_STATUS_REVERSED:
          return InventoryStatus.Reversed;
        case DB_INVENTORY_STATUS_CANCELED:
          return InventoryStatus.Canceled;
        default:
          // Unknown, null and empty codes read as Canceled, the same fallback the write side uses,
          // so both directions treat Canceled as the catch-all.
          return InventoryStatus.Canceled;
      }
    }
    /// <summary>
    /// User friendly enum value.
    /// </summary>
    /// <returns>Enum value.</returns>
    public override string ToString()
    {
      return this.LocalText;
    }
  }
  /// <summary>
  /// Pipe shape enum class.
  /// </summary>
  public class PipeShapeEnum
  {
    #region DB mapping

    /// <summary>
    /// Pipe shape round.
    /// </summary>
    private const string DB_PIPE_SHAPE_ROUND = "T";

    /// <summary>
    /// Pipe shape rectangular.
    /// </summary>
    private const string DB_PIPE_SHAPE_RECTANGULAR = "R"; 
    #endregion

    /// <summary>
    /// Value and DbText are fixed at construction and have no setters.
    /// </summary>
    PipeShape _value;
    string _dbText;

    /// <summary>
    /// Pipe shape value.
    /// </summary>
    public PipeShape Value
    {
      get
      {
        return _value;
      }
    }

    /// <summary>
    /// Pipe shape DB mapped value.
    /// </summary>
    public string DbText
    {
      get
      {
        return _dbText;
      }
    }
    public string LocalText
    {
      get
      {
        // The translation key is "PipeShape." plus the member name.
        return QuickTranslator.Translate("PipeShape." + _value.ToString());
      }
    }

    /// <summary>
    /// Pipe shape constructor with enum value.
    /// </summary>
    /// <param name="value">The <c>PipeShape</c> value.</param>
    public PipeShapeEnum(PipeShape value)
    {
      _value = value;
      // A member with no DB mapping gets an empty DbText.
      _dbText = PipeShapeEnumToDb(value);
    }

    /// <summary>
    /// Pipe shape constructor with DB mapped value.
    /// </summary>
    /// <param name="dbText">DB mapped value associated with <c>PipeShape</c>.</param>
    public PipeShapeEnum(string dbText)
    {
      // The raw text is kept exactly as given.
      _dbText = dbText;
      // DbToPipeShapeEnum returns null for anything but the two mapped codes, and .Value then
      // throws InvalidOperationException, so only those exact codes can be passed here.
      _value = DbToPipeShapeEnum(dbText).Value;
    }

    /// <summary>
    /// User friendly enum value.
    /// </summary>
    /// <returns>Enum value.</returns>
    public override string ToString()
    {
      return this.LocalText;
    }

    /// <summary>
    /// Pipe shape to DB values.
    /// </summary>
    /// <param name="value">The Pipe shape value to be converted to DB enum.</param>
    /// <returns>Pipe shape corresponding DB value.</returns>
    public static string PipeShapeEnumToDb(PipeShape value)
    {
      string result = string.Empty;
      switch (value)
      {
        case PipeShape.Round:
          result = DB_PIPE_SHAPE_ROUND;
          break;
        case PipeShape.Rectangular:
          result = DB_PIPE_SHAPE_RECTANGULAR;
          break;
        default:
          result = string.Empty;
          break;
      }
      return result;
    }

    /// <summary>
    /// DB to Pipe shape.
    /// </summary>
    /// <param name="dbText">DB value to be mapped to Pipe shape enum.</param>
    /// <returns>DB to Pipe shape mapping value.</returns>
    public static Nullable<PipeShape> DbToPipeShapeEnum(string dbText)
    {
      Nullable<PipeShape> result;
      result = null;
      // A string switch compares ordinally and is case-sensitive, so a lower-case code maps to
      // null.
      switch (dbText)
      {
        case DB_PIPE_SHAPE_ROUND:
          result = PipeShape.Round;
          break;
        case DB_PIPE_SHAPE_RECTANGULAR:
          result = PipeShape.Rectangular;
          break;
        default:
          result = null;
          break;
      }
      return result;
    }

    /// <summary>
    /// Transforms the enum into a generic list.
    /// </summary>
    /// <returns> <c>IList&lt;PipeShapeEnum&gt;</c></returns>
    public static IList<PipeShapeEnum> ToList()
    {
      IList<PipeShapeEnum> result = new List<PipeShapeEnum>();
      // Enum.GetValues returns every defined member, ordered by underlying value; a member added
      // without a DB mapping shows up here with an empty DbText.
      foreach (PipeShape e in Enum.GetValues(typeof(PipeShape)))
      {
        result.Add(new PipeShapeEnum(e));
      }
      return result;
    }

    /// <summary>
    /// Dimension based shape inference. 
    /// All dimensions should be positive. Zero value means irrelevent definition.
    /// Round:
    ///  - Side1 == side2 == 0
    /// or
    ///  - side1 == diameter and side2 == 0
    /// or
    ///  - side1 == diemater and side2 == diameter
    /// Rectangular:
    ///  - diameter == 0 and side1 != 0 and side2 != 0
    /// </summary>
    /// <param name="diameter">Diameter of the Round section.</param>
    /// <param name="side1">Width of the rectangular section.</param>
    /// <param name="side2">Height of the rectangular section.</param>
    /// <returns><c>Nullable&lt;PipeShape></c></returns>
    public static Nullable<PipeShape> Infer(float diameter, float side1, float side2)
    {
      // Examples: (10, 0, 0), (10, 10, 0) and (10, 10, 10) give Round; (10, 5, 0) and (0, 4, 6)
      // give Rectangular; (0, 0, 0) gives Rectangular because the round checks run only when
      // diameter is above 0.
      Nullable<PipeShape> result;
      result = null;

      // all dimensions should be positive
      if (diameter < 0 || side1 < 0 || side2 < 0)
      {
        // Any negative dimension gives null before any shape test runs.
        return result;
      }

      // default returns regrangular
      result = PipeShape.Rectangular;

      // if diameter is 0 regrangular
      if (diameter > 0)
      {
        // side1 and 2 provided as 0, assumes round 
        if (side1 == 0 && side2 == 0)
        {
          result = PipeShape.Round;
        }
        else
          // side1 equal to diameter and side2 = 0 assumes round
          if (side1 == diameter && side2 == 0)
          {
            // The float comparison is exact, so a side of 10.0001 against a diameter of 10 leaves
            // the result Rectangular.
            result = PipeShape.Round;
          }
          // side1 and side2 equal to diameter assumes round
          else if (side1 == diameter && side2 == diameter)
          {
            result = PipeShape.Round;
          }
      }
      // NaN fails both the negative test and the diameter > 0 test, so it ends up as Rectangular.
      return result;
    }
  }
  /// <summary>
  /// Bundle status enum class.
  /// </summary>
  public class BundleStatusEnum
  {
    #region DB mapping

    /// <summary>
    /// Bundle status value <c>New</c>. 
    /// </summary>
    private const string DB_BUNDLE_STATUS_NEW = "NEW";

    /// <summary>
    /// Bundle status value <c>Printed</c>. 
    /// </summary>
    private const string DB_BUNDLE_STATUS_PRINTED = "PRINTED";

    /// <summary>
    /// Bundle status value <c>Addressed</c>. 
    /// </summary>
    private const string DB_BUNDLE_STATUS_ADDRESSED = "ADDRESSED";

    /// <summary>
    /// Bundle status value <c>Dispatched</c>. 
    /// </summary>
    private const string DB_BUNDLE_STATUS_DISPATCHED = "DISPATCHED";

    /// <summary>
    /// Bundle status value <c>ReadyToPick</c>. 
    /// </summary>
    private const string DB_BUNDLE_STATUS_READYTOPICK = "READY";

    /// <summary>
    /// Bundle status value <c>Picked</c>. 
    /// </summary>
    private const string DB_BUNDLE_STATUS_PICKED = "PICKED";

    /// <summary>
    /// Bundle status value <c>Stored</c>. 
    /// </summary>
    private const string DB_BUNDLE_STATUS_STORED = "STORED";

    /// <summary>
    /// Bundle status value <c>Out</c>. 
    /// </summary>
    private const string DB_BUNDLE_STATUS_OUT = "OUT";

    /// <summary>
    /// Bundle status value <c>Deleted</c>. 
    /// </summary>
    private const string DB_BUNDLE_STATUS_DELETED = "DELETED";

    /// <summary>
    /// Bundle status value <c>Reentry</c>. 
    /// </summary>
    private const string DB_BUNDLE_STATUS_REENTRY = "REENTRY";
    #endregion

    /// <summary>
    /// Value and DbText are fixed at construction and have no setters.
    /// </summary>
    BundleStatus _value;
    string _dbText;

    /// <summary>
    /// Bundle status value.
    /// </summary>
    public BundleStatus Value
    {
      get
      {
        return _value;
      }
    }

    /// <summary>
    /// Bundle status DB mapped value.
    /// </summary>
    public string DbText
    {
      get
      {
        return _dbText;
      }
    }
    public string LocalText
    {
      get
      {
        // The translation key is "BundleStatus." plus the member name.
        return QuickTranslator.Translate("BundleStatus." + _value.ToString());
      }
    }
    /// <summary>
    /// Bundle status constructor with enum value.
    /// </summary>
    /// <param name="value">The <c>BundleStatus</c> value.</param>
    public BundleStatusEnum(BundleStatus value)
    {
      _value = value;
      // A member with no DB mapping gets an empty DbText.
      _dbText = BundleStatusToDb(value);
    }

    /// <summary>
    /// Bundle status constructor with DB mapped value.
    /// </summary>
    /// <param name="dbText">DB mapped value associated with <c>BundleStatus</c>.</param>
    public BundleStatusEnum(string dbText)
    {
      _dbText = dbText;
      // DbToBundleStatus returns null for unmapped or differently cased text, and .Value then
      // throws InvalidOperationException.
      _value = DbToBundleStatus(dbText).Value;
    }

    /// <summary>
    /// User friendly enum value.
    /// </summary>
    /// <returns>Enum value.</returns>
    public override string ToString()
    {
      return this.LocalText;
    }

    /// <summary>
    /// Bundle status to DB values.
    /// </summary>
    /// <param name="value">The bundle status value to be converted to DB enum.</param>
    /// <returns>Bundle status corresponding DB value.</returns>
    public static string BundleStatusToDb(BundleStatus value)
    {
      string result = string.Empty;
      switch (value)
      {
        case BundleStatus.New:
          result = DB_BUNDLE_STATUS_NEW;
          break;
        case BundleStatus.Printed:
          result = DB_BUNDLE_STATUS_PRINTED;
          break;
        case BundleStatus.Addressed:
          result = DB_BUNDLE_STATUS_ADDRESSED;
          break;
        case BundleStatus.Dispatched:
          result = DB_BUNDLE_STATUS_DISPATCHED;
          break;
        case BundleStatus.ReadyToPick:
          result = DB_BUNDLE_STATUS_READYTOPICK;
          break;
        case BundleStatus.Picked:
          result = DB_BUNDLE_STATUS_PICKED;
          break;
        case BundleStatus.Stored:
          result = DB_BUNDLE_STATUS_STORED;
          break;
        case BundleStatus.Out:
          result = DB_BUNDLE_STATUS_OUT;
          break;
        case BundleStatus.Deleted:
          result = DB_BUNDLE_STATUS_DELETED;
          break;
        case BundleStatus.Reentry:
          result = DB_BUNDLE_STATUS_REENTRY;
          break;
        default:
          result = string.Empty;
          break;
      }
      return result;
    }

    /// <summary>
    /// DB to bundle status. 
    /// </summary>
    /// <param name="dbText">DB value to be mapped to bundle status enum.</param>
    /// <returns>DB to bundle status mapping value.</returns>
    public static Nullable<BundleStatus> DbToBundleStatus(string dbText)
    {
      Nullable<BundleStatus> result;
      result = null;
      // Matching is ordinal and case-sensitive; ReadyToPick is stored as "READY", not as its
      // member name.
      switch (dbText)
      {
        case DB_BUNDLE_STATUS_NEW:
          result = BundleStatus.New;
          break;
        case DB_BUNDLE_STATUS_PRINTED:
          result = BundleStatus.Printed;
          break;
        case DB_BUNDLE_STATUS_ADDRESSED:
          result = BundleStatus.Addressed;
          break;
        case DB_BUNDLE_STATUS_DISPATCHED:
          result = BundleStatus.Dispatched;
          break;
        case DB_BUNDLE_STATUS_READYTOPICK:
          result = BundleStatus.ReadyToPick;
          break;
        case DB_BUNDLE_STATUS_PICKED:
          result = BundleStatus.Picked;
          break;
        case DB_BUNDLE_STATUS_STORED:
          result = BundleStatus.Stored;
          break;
        case DB_BUNDLE_STATUS_OUT:
          result = BundleStatus.Out;
          break;
        case DB_BUNDLE_STATUS_DELETED:
          result = BundleStatus.Deleted;
          break;
        case DB_BUNDLE_STATUS_REENTRY:
          result = BundleStatus.Reentry;
          break;
        default:
          result = null;
          break;
      }
      return result;
    }

    /// <summary>
    /// Transforms the enum into a generic list.
    /// </summary>
    /// <returns> <c>IList&lt;BundleStatusEnum&gt;</c></returns>
    public static IList<BundleStatusEnum> ToList()
    {
      IList<BundleStatusEnum> result = new List<BundleStatusEnum>();
      // Wraps every defined member in underlying-value order; a member without a DB mapping gets
      // an empty DbText.
      foreach (BundleStatus e in Enum.GetValues(typeof(BundleStatus)))
      {
        result.Add(new BundleStatusEnum(e));
      }
      return result;
    }
  }
  /// <summary>
  /// Bundle mode enum class.
  /// </summary>
  public class BundleModeEnum
  {
    #region DB mapping

    /// <summary>
    /// Bundle mode value <c>Shipment</c>.
    /// </summary>
    private const string DB_BUNDLE_MODE_SHIPMENT = "SHIPMENT";

    /// <summary>
    /// Bundle mode value <c>WIP</c>. 
    /// </summary>
    private const string DB_BUNDLE_MODE_WIP = "WIP"; 
    #endregion

    /// <summary>
    /// Value and DbText are fixed at construction and have no setters.
    /// </summary>
    BundleMode _value;
    string _dbText;

    /// <summary>
    /// Bundle mode value.
    /// </summary>
    public BundleMode Value
    {
      get
      {
        return _value;
      }
    }

    /// <summary>
    /// Bundle mode DB mapped value.
    /// </summary>
    public string DbText
    {
      get
      {
        return _dbText;
      }
    }
    public string LocalText
    {
      get
      {
        // The translation key is "BundleMode." plus the member name.
        return QuickTranslator.Translate("BundleMode." + _value.ToString());
      }
    }

    /// <summary>
    /// Bundle mode constructor with enum value.
    /// </summary>
    /// <param name="value">The <c>BundleMode</c> value.</param>
    public BundleModeEnum(BundleMode value)
    {
      _value = value;
      _dbText = BundleModeToDb(value);
    }

    /// <summary>
    /// Bundle mode constructor with DB mapped value.
    /// </summary>
    /// <param name="dbText">DB mapped value associated with <c>BundleMode</c>.</param>
    public BundleModeEnum(string dbText)
    {
      _dbText = dbText;
      // DbToBundleMode returns null for anything but the two mapped codes, and .Value then throws
      // InvalidOperationException.
      _value = DbToBundleMode(dbText).Value;
    }

    /// <summary>
    /// User friendly enum value.
    /// </summary>
    /// <returns>Enum value.</returns>
    public override string ToString()
    {
      return this.LocalText;
    }

    /// <summary>
    /// Bundle mode to DB values.
    /// </summary>
    /// <param name="value">The bundle mode value to be converted to DB enum.</param>
    /// <returns>Bundle mode corresponding DB value.</returns>
    public static string BundleModeToDb(BundleMode value)
    {
      string result = string.Empty;
      switch (value)
      {
        case BundleMode.Shipment:
          result = DB_BUNDLE_MODE_SHIPMENT;
          break;
        case BundleMode.WIP:
          result = DB_BUNDLE_MODE_WIP;
          break;
        default:
          result = string.Empty;
          break;
      }
      return result;
    }

    /// <summary>
    /// DB to Bundle mode.
    /// </summary>
    /// <param name="dbText">DB value to be mapped to bundle mode enum.</param>
    /// <returns>DB to bundle mode mapping value.</returns>
    public static Nullable<BundleMode> DbToBundleMode(string dbText)
    {
      Nullable<BundleMode> result;
      result = null;
      switch (dbText)
      {
        case DB_BUNDLE_MODE_SHIPMENT:
          result = BundleMode.Shipment;
          break;
        case DB_BUNDLE_MODE_WIP:
          result = BundleMode.WIP;
          break;
        default:
          result = null;
          break;
      }
      return result;
    }

    /// <summary>
    /// Transforms the enum into a generic list.
    /// </summary>
    /// <returns> <c>IList&lt;BundleModeEnum&gt;</c></returns>
    public static IList<BundleModeEnum> ToList()
    {
      IList<BundleModeEnum> result = new List<BundleModeEnum>();
      // Wraps every defined member in underlying-value order.
      foreach (BundleMode e in Enum.GetValues(typeof(BundleMode)))
      {
        result.Add(new BundleModeEnum(e));
      }
      return result;
    }
  }
  /// <summary>
  /// Bundle format type enum class.
  /// </summary>
  public class BundleFormatTypeEnum
  {
    #region DB mapping

    /// <summary>
    /// Bundle format type value <c>Exagonal</c>. 
    /// </summary>
    private const string DB_BUNDLE_FORMAT_TYPE_EXAGONAL = "EXA";

    /// <summary>
    /// Bundle format type value <c>Square</c>. 
    /// </summary>
    private const string DB_BUNDLE_FORMAT_TYPE_SQUARE = "QUA";

    /// <summary>
    /// Bundle format type value <c>Rectangular</c>. 
    /// </summary>
    private const string DB_BUNDLE_FORMAT_TYPE_RECTANGULAR = "RET";

    /// <summary>
    /// Bundle format type value <c>Irregular</c>. 
    /// </summary>
    private const string DB_BUNDLE_FORMAT_TYPE_IRREGULAR = "IRR";
    #endregion

    /// <summary>
    /// Value and DbText are fixed at construction and have no setters.
    /// </summary>
    BundleFormatType _value;
    string _dbText;

    /// <summary>
    /// Bundle format type value.
    /// </summary>
    public BundleFormatType Value
    {
      get
      {
        return _value;
      }
    }

    /// <summary>
    /// Bundle format type DB mapped value.
    /// </summary>
    public string DbText
    {
      get
      {
        return _dbText;
      }
    }
    public string LocalText
    {
      get
      {
        // The translation key is "BundleFormatType." plus the member name.
        return QuickTranslator.Translate("BundleFormatType." + _value.ToString());
      }
    }

    /// <summary>
    /// Bundle format type constructor with enum value.
    /// </summary>
    /// <param name="value">The <c>BundleFormatType</c> value.</param>
    public BundleFormatTypeEnum(BundleFormatType value)
    {
      _value = value;
      _dbText = BundleFormatTypeToDb(value);
    }

    /// <summary>
    /// Bundle format type constructor with DB mapped value.
    /// </summary>
    /// <param name="dbText">DB mapped value associated with <c>BundleFormatType</c>.</param>
    public BundleFormatTypeEnum(string dbText)
    {
      _dbText = dbText;
      // DbToBundleFormatType returns null for unmapped or differently cased text, and .Value then
      // throws InvalidOperationException.
      _value = DbToBundleFormatType(dbText).Value;
    }

    /// <summary>
    /// User friendly enum value.
    /// </summary>
    /// <returns>Enum value.</returns>
    public override string ToString()
    {
      return this.LocalText;
    }

    /// <summary>
    /// Bundle format type to DB values.
    /// </summary>
    /// <param name="value">The bundle format type value to be converted to DB enum.</param>
    /// <returns>Bundle format type corresponding DB value.</returns>
    public static string BundleFormatTypeToDb(BundleFormatType value)
    {
      string result = string.Empty;
      switch (value)
      {
        case BundleFormatType.Exagonal:
          result = DB_BUNDLE_FORMAT_TYPE_EXAGONAL;
          break;
        case BundleFormatType.Square:
          result = DB_BUNDLE_FORMAT_TYPE_SQUARE;
          break;
        case BundleFormatType.Rectangular:
          result = DB_BUNDLE_FORMAT_TYPE_RECTANGULAR;
          break;
        case BundleFormatType.Irregular:
          result = DB_BUNDLE_FORMAT_TYPE_IRREGULAR;
          break;
        default:
          result = string.Empty;
          break;
      }
      return result;
    }

    /// <summary>
    /// DB to Bundle format type.
    /// </summary>
    /// <param name="dbText">DB value to be mapped to bundle format type enum.</param>
    /// <returns>DB to bundle format type mapping value.</returns>
    public static Nullable<BundleFormatType> DbToBundleFormatType(string dbText)
    {
      Nullable<BundleFormatType> result;
      result = null;
      switch (dbText)
      {
        case DB_BUNDLE_FORMAT_TYPE_EXAGONAL:
          result = BundleFormatType.Exagonal;
          break;
        case DB_BUNDLE_FORMAT_TYPE_SQUARE:
          result = BundleFormatType.Square;
          break;
        case DB_BUNDLE_FORMAT_TYPE_RECTANGULAR:
          result = BundleFormatType.Rectangular;
          break;
        case DB_BUNDLE_FORMAT_TYPE_IRREGULAR:
          result = BundleFormatType.Irregular;
          break;
        default:
          result = null;
          break;
      }
      return result;
    }

    /// <summary>
    /// Transforms the enum into a generic list.
    /// </summary>
    /// <returns> <c>IList&lt;BundleFormatTypeEnum&gt;</c></returns>
    public static IList<BundleFormatTypeEnum> ToList()
    {
      IList<BundleFormatTypeEnum> result = new List<BundleFormatTypeEnum>();
      // Wraps every defined member in underlying-value order.
      foreach (BundleFormatType e in Enum.GetValues(typeof(BundleFormatType)))
      {
        result.Add(new BundleFormatTypeEnum(e));
      }
      return result;
    }
  }
  /// <summary>
  /// Bundle type enum class.
  /// </summary>
  public class BundleTypeEnum
  {
    #region DB mapping

    /// <summary>
    /// Bundle type value <c>Standard</c>. 
    /// </summary>
    private const string DB_BUNDLE_TYPE_STANDARD = "STANDARD";

    /// <summary>
    /// Bundle type value <c>OutOfStandard</c>. 
    /// </summary>
    private const string DB_BUNDLE_TYPE_OUT_OF_STD = "OUT_OF_STD"; 
    #endregion

    /// <summary>
    /// Value and DbText are fixed at construction and have no setters.
    /// </summary>
    BundleType _value;
    string _dbText;

    /// <summary>
    /// Bundle type constructor with enum value.
    /// </summary>
    /// <param name="value">The <c>BundleType</c> value.</param>
    public BundleTypeEnum(BundleType value)
    {
      _value = value;
      _dbText = BundleTypeToDb(value);
    }

    /// <summary>
    /// Bundle type constructor with DB mapped value.
    /// </summary>
    /// <param name="dbText">DB mapped value associated with <c>BundleType</c>.</param>
    public BundleTypeEnum(string dbText)
    {
      _dbText = dbText;
      // DbToBundleType returns null for anything but the two mapped codes, and .Value then throws
      // InvalidOperationException.
      _value = DbToBundleType(dbText).Value;
    }

    /// <summary>
    /// Bundle type value.
    /// </summary>
    public BundleType Value
    {
      get
      {
        return _value;
      }
    }

    /// <summary>
    /// Bundle type DB mapped value.
    /// </summary>
    public string DbText
    {
      get
      {
        return _dbText;
      }
    }

    public string LocalText
    {
      get
      {
        // The translation key is "BundleType." plus the member name.
        return QuickTranslator.Translate("BundleType." + _value.ToString());
      }
    }
    /// <summary>
    /// User friendly enum value.
    /// </summary>
    /// <returns>Enum value.</returns>
    public override string ToString()
    {
      return this.LocalText;
    }

    /// <summary>
    /// Bundle type to DB values.
    /// </summary>
    /// <param name="value">The bundle type value to be converted to DB enum.</param>
    /// <returns>Bundle type corresponding DB value.</returns>
    public static string BundleTypeToDb(BundleType value)
    {
      string result = string.Empty;
      switch (value)
      {
        case BundleType.Standard:
          result = DB_BUNDLE_TYPE_STANDARD;
          break;
        case BundleType.OutOfStandard:
          result = DB_BUNDLE_TYPE_OUT_OF_STD;
          break;
        default:
          result = string.Empty;
          break;
      }
      return result;
    }

    /// <summary>
    /// DB to Bundle type.
    /// </summary>
    /// <param name="dbText">DB value to be mapped to bundle type enum.</param>
    /// <returns>DB to bundle type mapping value.</returns>
    public static Nullable<BundleType> DbToBundleType(string dbText)
    {
      Nullable<BundleType> result;
      result = null;
      switch (dbText)
      {
        case DB_BUNDLE_TYPE_STANDARD:
          result = BundleType.Standard;
          break;
        case DB_BUNDLE_TYPE_OUT_OF_STD:
          result = BundleType.OutOfStandard;
          break;
        default:
          result = null;
          break;
      }
      return result;
    }

    /// <summary>
    /// Transforms the enum into a generic list.
    /// </summary>
    /// <returns> <c>IList&lt;BundleTypeEnum&gt;</c></returns>
    public static IList<BundleTypeEnum> ToList()
    {
      IList<BundleTypeEnum> result = new List<BundleTypeEnum>();
      // Wraps every defined member in underlying-value order.
      foreach (BundleType e in Enum.GetValues(typeof(BundleType)))
      {
        result.Add(new BundleTypeEnum(e));
      }
      return result;
    }
  }
  /// <summary>
  /// Row status enum class.
  /// </summary>
  public class RowStatusEnum
  {
    #region DB mapping

    /// <summary>
    /// Row status value <c>Closed</c>. 
    /// </summary>
    private const string DB_ROW_STATUS_CLOSED = "CLOS";

    /// <summary>
    /// Row status value <c>Inprocess</c>. 
    /// </summary>
    private const string DB_ROW_STATUS_INPROC = "INPR";

    /// <summary>
    /// Row status value <c>Suspended</c>. 
    /// </summary>
    private const string DB_ROW_STATUS_SUSPENDED = "SUSP";

    /// <summary>
    /// Row status value <c>Waiting</c>. 
    /// </summary>
    private const string DB_ROW_STATUS_WAITING = "WAIT";

    /// <summary>
    /// Row status value <c>Ready</c>. 
    /// </summary>
    private const string DB_ROW_STATUS_READY = "REDY";

    /// <summary>
    /// Row status value <c>Released</c>. 
    /// </summary>
    private const string DB_ROW_STATUS_RELEASED = "RLSD";

    /// <summary>
    /// Row status value <c>Deleted</c>. 
    /// </summary>
    private const string DB_ROW_STATUS_DELETE = "DELE";
    #endregion

    /// <summary>
    /// Value and DbText are fixed at construction and have no setters.
    /// </summary>
    RowStatus _value;
    string _dbText;

    /// <summary>
    /// Row status value.
    /// </summary>
    public RowStatus Value
    {
      get
      {
        return _value;
      }
    }

    /// <summary>
    /// Row status DB mapped value.
    /// </summary>
    public string DbText
    {
      get
      {
        return _dbText;
      }
    }
    public string LocalText
    {
      get
      {
        // The translation key is "RowStatus." plus the member name.
        return QuickTranslator.Translate("RowStatus." + _value.ToString());
      }
    }
    /// <summary>
    /// Row status constructor with enum value.
    /// </summary>
    /// <param name="value">The <c>RowStatus</c> value.</param>
    public RowStatusEnum(RowStatus value)
    {
      _value = value;
      _dbText = RowStatusEnumToDb(value);
    }

    /// <summary>
    /// Row status constructor with DB mapped value.
    /// </summary>
    /// <param name="dbText">DB mapped value associated with <c>RowStatus</c>.</param>
    public RowStatusEnum(string dbText)
    {
      _dbText = dbText;
      // An unknown text does not throw here; it becomes Ready while _dbText keeps the raw text.
      // For example, "XXXX" gives Value Ready but DbText "XXXX".
      _value = DbToRowStatusEnum(dbText);
    }

    /// <summary>
    /// User friendly enum value.
    /// </summary>
    /// <returns>Enum value.</returns>
    public override string ToString()
    {
      return this.LocalText; 
    }

    /// <summary>
    /// Row status to DB values
    /// </summary>
    /// <param name="value">The row status value to be converted to DB enum.</param>
    /// <returns>Row status corresponding DB value.</returns>
    public static string RowStatusEnumToDb(RowStatus value)
    {
      switch (value)
      {
        case RowStatus.Closed:
          return DB_ROW_STATUS_CLOSED;
        case RowStatus.InProcess:
          return DB_ROW_STATUS_INPROC;
        case RowStatus.Ready:
          return DB_ROW_STATUS_READY;
        case RowStatus.Suspended:
          return DB_ROW_STATUS_SUSPENDED;
        case RowStatus.Waiting:
          return DB_ROW_STATUS_WAITING;
        case RowStatus.Released:
          return DB_ROW_STATUS_RELEASED;
        // The member is named Delete and is stored as "DELE".
        case RowStatus.Delete:
          return DB_ROW_STATUS_DELETE;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// DB to row status. 
    /// </summary>
    /// <param name="value">DB value to be mapped to row status enum.</param>
    /// <returns>DB to row status mapping value.</returns>
    public static RowStatus DbToRowStatusEnum(object value)
    {
      // The cast throws InvalidCastException for non-string input such as DBNull; null goes to the
      // default branch.
      switch ((string)value)
      {
        case DB_ROW_STATUS_CLOSED:
          return RowStatus.Closed;
        case DB_ROW_STATUS_INPROC:
          return RowStatus.InProcess;
        case DB_ROW_STATUS_READY:
          return RowStatus.Ready;
        case DB_ROW_STATUS_SUSPENDED:
          return RowStatus.Suspended;
        case DB_ROW_STATUS_WAITING:
          return RowStatus.Waiting;
        case DB_ROW_STATUS_RELEASED:
          return RowStatus.Released;
        case DB_ROW_STATUS_DELETE:
          return RowStatus.Delete;
        default:
          // Unknown, null and empty codes all read as Ready.
          return RowStatus.Ready;
      }
    }

    /// <summary>
    /// Transforms the enum into a generic list.
    /// </summary>
    /// <returns> <c>IList&lt;RowStatusEnum&gt;</c></returns>
    public static IList<RowStatusEnum> ToList()
    {
      IList<RowStatusEnum> result = new List<RowStatusEnum>();
      // Wraps every defined member in underlying-value order; a member without a DB mapping gets
      // an empty DbText.
      foreach (RowStatus e in Enum.GetValues(typeof(RowStatus)))
      {
        result.Add(new RowStatusEnum(e));
      }
      return result;
    }

  }
  /// <summary>
  /// SO status enum class.
  /// </summary>
  public class SoPickingStatusEnum
  {
    #region DB mapping

    /// <summary>
    /// SO Status value <c>Inprocess</c>. 
    /// </summary>
    private const string DB_PICKING_STATUS_INPROC = "INPR";

    /// <summary>
    /// SO Status value <c>Confirmed</c>. 
    /// </summary>
    private const string DB_PICKING_STATUS_CONFIRMED = "CONF";

    /// <summary>
    /// SO Status value <c>Ready</c>. 
    /// </summary>
    private const string DB_PICKING_STATUS_READY = "REDY";

    /// <summary>
    /// SO Status value <c>Waiting</c>. 
    /// </summary>
    private const string DB_PICKING_STATUS_WAITING = "WAIT";
    #endregion

    /// <summary>
    /// Value and DbText are fixed at construction and have no setters.
    /// </summary>
    SoPickingStatus _value;
    string _dbText;

    /// <summary>
    /// SO Status value.
    /// </summary>
    public SoPickingStatus Value
    {
      get
      {
        return _value;
      }
    }

    /// <summary>
    /// SO Status DB mapped value.
    /// </summary>
    public string DbText
    {
      get
      {
        return _dbText;
      }
    }
    public string LocalText
    {
      get
      {
        return QuickTranslator.Translate("RowStatus." + _value.ToString());
      }
    }
    /// <summary>
    /// SO Status constructor with enum value.
    /// </summary>
    /// <param name="value">The <c>SoPickingStatus</c> value.</param>
    public SoPickingStatusEnum(SoPickingStatus value)
    {
      _value = value;
      _dbText = SoPickingStatusEnumToDb(value);
    }

    /// <summary>
    /// SO Status constructor with DB mapped value.
    /// </summary>
    /// <param name="dbText">DB mapped value associated with <c>SoPickingStatus</c>.</param>
    public SoPickingStatusEnum(string dbText)
    {
      _dbText = dbText;
      // An unknown text does not throw; it becomes Ready while _dbText keeps the raw text.
      _value = DbToSoPickingStatusEnum(dbText);
    }

    /// <summary>
    /// User friendly enum value.
    /// </summary>
    /// <returns>Enum value.</returns>
    public override string ToString()
    {
      return this.LocalText;
    }

    /// <summary>
    /// SO Status to DB values
    /// </summary>
    /// <param name="value">The SO status value to be converted to DB enum.</param>
    /// <returns>SO status corresponding DB value.</returns>
    public static string SoPickingStatusEnumToDb(SoPickingStatus value)
    {
      switch (value)
      {
        case SoPickingStatus.Confirmed:
          return DB_PICKING_STATUS_CONFIRMED;
        case SoPickingStatus.InProcess:
          return DB_PICKING_STATUS_INPROC;
        case SoPickingStatus.Ready:
          return DB_PICKING_STATUS_READY;
        case SoPickingStatus.Waiting:
          return DB_PICKING_STATUS_WAITING;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// DB to SO status. 
    /// </summary>
    /// <param name="value">DB value to be mapped to SO status enum.</param>
    /// <returns>DB to SO status mapping value.</returns>
    public static SoPickingStatus DbToSoPickingStatusEnum(object value)
    {
      // The cast throws InvalidCastException for non-string input such as DBNull; null goes to the
      // default branch.
      switch ((string)value)
      {
        case DB_PICKING_STATUS_INPROC:
          return SoPickingStatus.InProcess;
        case DB_PICKING_STATUS_READY:
          return SoPickingStatus.Ready;
        case DB_PICKING_STATUS_CONFIRMED:
          return SoPickingStatus.Confirmed;
        case DB_PICKING_STATUS_WAITING:
          return SoPickingStatus.Waiting;
        default:
          // Unknown, null and empty codes all read as Ready.
          return SoPickingStatus.Ready;
      }
    }

    /// <summary>
    /// Transforms the enum into a generic list.
    /// </summary>
    /// <returns> <c>IList&lt;SoPickingStatusEnum&gt;</c></returns>
    public static IList<SoPickingStatusEnum> ToList()
    {
      IList<SoPickingStatusEnum> result = new List<SoPickingStatusEnum>();
      // Wraps every defined member in underlying-value order.
      foreach (SoPickingStatus e in Enum.GetValues(typeof(SoPickingStatus)))
      {
        result.Add(new SoPickingStatusEnum(e));
      }
      return result;
    }

  }
}
