/*
 * Pairs a RollStatus value with its translated label and its database code, with static
 * conversions in each direction and ToList for one wrapper per member. Stock is the fallback both
 * ways: any unrecognised member becomes "STOCK", and any unrecognised code becomes
 * RollStatus.Stock.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums {
    [Serializable()]
    public class RollStatusEnum {

        #region DB Costants

        /// <summary>
        /// Codes differ in length ("USE" against "STOCK"); matching against them is exact and
        /// case-sensitive.
        /// </summary>
        const string DB_ROLL_STATUS_IN_USE = "USE";
        const string DB_ROLL_STATUS_STOCK  = "STOCK";
        const string DB_ROLL_STATUS_DELETE = "DEL";
        const string DB_ROLL_STATUS_TO_DELETE = "TODEL";
        #endregion DB constants

        #region Variables

        #region Object properties
        RollStatus _value;
        string _dbText;
        #endregion Object properties

        #endregion Variables

        #region Properties

        public RollStatus Value {
            get { return _value; }
            set { _value = value; }
        }

        #endregion Properties

        #region Constructors

        public RollStatusEnum(RollStatus value) {
            _value = value;
            _dbText = RollStatusEnumToDb(value);
            
        }

        #endregion Constructors

        #region Methods

        public string LocalText {
            get {
                return QuickTranslator.Translate(_value.ToString() );
                
            }
        }
        /// <summary>
        /// Recomputed from Value rather than read from _dbText, so it reflects a later change made
        /// through the Value setter.
        /// </summary>
        public string DbText {
            get {
                return RollStatusEnumToDb(Value);
            }
        }

        /// <summary>
        /// Stock has no case of its own and is produced only by the default branch.
        /// </summary>
        public static string RollStatusEnumToDb(RollStatus value) {
            switch (value) {
                case RollStatus.InUse:
                    return DB_ROLL_STATUS_IN_USE;
                case RollStatus.Deleted:
                    return DB_ROLL_STATUS_DELETE;
                case RollStatus.ToDelete:
                    return DB_ROLL_STATUS_TO_DELETE;
                default:
                    return DB_ROLL_STATUS_STOCK;
            }
        }
        public static RollStatus DbTRollStatusEnum(object value) {
            // Convert.ToString accepts any object and turns null into an empty string. Null,
            // DBNull and unknown codes such as "use" therefore all map to Stock instead of
            // throwing, unlike the cast in the grinding converter.
            switch (Convert.ToString( value )) {
                case DB_ROLL_STATUS_IN_USE:
                    return RollStatus.InUse;
                case DB_ROLL_STATUS_DELETE:
                    return RollStatus.Deleted;
                case DB_ROLL_STATUS_TO_DELETE:
                    return RollStatus.ToDelete;
                default:
                    return RollStatus.Stock;
            }
        }

        public override string ToString() {
            return LocalText;
        }

        public static IList<RollStatusEnum> ToList() {

            IList<RollStatusEnum> list = new List<RollStatusEnum>();

            // One wrapper per member, in the order of the members' underlying values.
            foreach( var val in Enum.GetValues( typeof( RollStatus ) ) ) {
                list.Add( new RollStatusEnum( (RollStatus)val ) );
            }

            return list;
        }

        #endregion Methods

    }

}
