/*
 * Converts between ListType values and the fixed strings used for them in stored data, in both
 * directions. The codes are private constants, so these two methods are the only way in and out. A
 * value that round-trips through both comes back unchanged.
 */
namespace Evmelia.ObroBex.Entities.List{
    public static class ListTypeEnum {
        /// <summary>
        /// Changing any of these strings changes what ListTypeEnumToDb writes and what
        /// DbToListTypeEnum accepts, so codes already stored would stop being recognised. Some
        /// values are shorter than their constant names, such as ROLL_VERTICAL_POS.
        /// </summary>
        private const string LST_EDGE="EDGE";
        private const string LST_ORIGIN="ORIGIN";
        private const string LST_SUPPLIER="SUPPLIER";
        private const string LST_QUALITY="QUALITY";
        private const string LST_OPERATION="OPERATION";
        private const string LST_WEIGHT_TYPE="WEIGHT_TYPE";
        private const string LST_FAULT="FAULT";
        private const string LST_STEELMILL = "STEEL_MILL";
        private const string LST_ROLL_LOCATION = "ROLL_LOCATION";
        private const string LST_MILL_SECTION = "MILL_SECTION";
        private const string LST_ROLL_VERTICAL_POSITION = "ROLL_VERTICAL_POS";
        private const string LST_ROLL_HORIZONTAL_POSITION = "ROLL_HORIZONTAL_POS";
        private const string LST_ROLL_MILL_TYPE = "MILL_TYPE";

        public static string ListTypeEnumToDb(ListType value){
        switch (value){
          case ListType.Edge:
            return LST_EDGE;
            case ListType.Operation:
            return LST_OPERATION;
            case ListType.Origin:
            return LST_ORIGIN;
            case ListType.Quality:
            return LST_QUALITY;
            case ListType.Supplier:
            return LST_SUPPLIER;
                case ListType.WeigthType:
            return LST_WEIGHT_TYPE;
                case ListType.Fault:
            return LST_FAULT;
            case ListType.SteelMill:
                return LST_STEELMILL;
            case ListType.RollLocation:
                return LST_ROLL_LOCATION;
            case ListType.MillSection:
                return LST_MILL_SECTION;
            case ListType.RollVerticalPosition:
                return LST_ROLL_VERTICAL_POSITION;
            case ListType.RollHorizontalPosition:
                return LST_ROLL_HORIZONTAL_POSITION;
            case ListType.MillType:
                return LST_ROLL_MILL_TYPE;
      } //switch
      // Reached for ListType.None and for any value without a case above, so callers get an empty
      // string rather than an exception.
      return string.Empty;
     } // end list enum to db

            public static ListType DbToListTypeEnum(object value){
             // The cast throws InvalidCastException when value is not a string, DBNull.Value
             // included. A null passes the cast and matches no case.
             switch (( string )value){
              case LST_EDGE:
                return ListType.Edge;
              case LST_OPERATION:
                return ListType.Operation;
              case LST_ORIGIN:
                return ListType.Origin;
              case LST_QUALITY:
                return ListType.Quality;
              case LST_SUPPLIER:
                return ListType.Supplier;
              case LST_WEIGHT_TYPE:
                return ListType.WeigthType;
                case LST_FAULT:
                return ListType.Fault;
                case LST_STEELMILL :
                return ListType.SteelMill;
                case LST_ROLL_LOCATION:
                return ListType.RollLocation;
                case LST_MILL_SECTION:
                return ListType.MillSection;
                case LST_ROLL_VERTICAL_POSITION:
                return ListType.RollVerticalPosition;
                case LST_ROLL_HORIZONTAL_POSITION:
                return ListType.RollHorizontalPosition;
                case LST_ROLL_MILL_TYPE:
                return ListType.MillType;
          } //switch
          // Matching is exact and case-sensitive, so "edge" or " EDGE" also land here and yield
          // ListType.None.
          return ListType.None;
         } // end db to list enum
    } // end class

} // end namespace
