/*
 * Pairs a MillType value with its translated label and its database code, and converts codes in
 * both directions. For the listed types the two conversions mirror each other, and anything that
 * does not match falls back to NONE either way. ToList yields one wrapper per MillType member,
 * built through the same constructor.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums {
    /// <summary>
    /// Serializable, so both fields, including the code computed in the constructor, take part in
    /// .NET serialization.
    /// </summary>
    [Serializable()]
    public class MillTypeEnum {

        #region DB Costants

        const string DB_MILL_TYPE_NONE = "NONE";
        const string DB_MILL_TYPE_ETC = "ETC";
        const string DB_MILL_TYPE_HQ = "HQ";
        const string DB_MILL_TYPE_RTC = "RTC";

        #endregion DB constants

        #region Variables

        #region Object properties
        MillType _value;
        string _dbText;
        #endregion Object properties

        #endregion Variables

        #region Properties

        public MillType Value {
            get { return _value; }
            set { _value = value; }
        }

        #endregion Properties

        #region Constructors

        public MillTypeEnum(MillType value) {
            _value = value;
            _dbText = MillTypeEnumToDb(value);
        }

        #endregion Constructors

        #region Methods

        public string LocalText {
            get {
                return QuickTranslator.Translate(_value.ToString());
                
            }
        }
        public string DbText {
            get {
                return MillTypeEnumToDb(Value);
            }
        }

        /// <summary>
        /// NONE and any member not listed map to "NONE".
        /// </summary>
        public static string MillTypeEnumToDb(MillType value) {
            switch( value ) {
                case MillType.ETC:
                    return DB_MILL_TYPE_ETC;
                case MillType.HQ:
                    return DB_MILL_TYPE_HQ;
                case MillType.RTC:
                    return DB_MILL_TYPE_RTC;
                default:
                    return DB_MILL_TYPE_NONE;
            }
        }
        public static MillType DbToMillTypeEnum(object value) {
            // A null value casts to a null string, takes the default branch and gives NONE. A
            // non-string object throws on the cast, and matching is case-sensitive, so "etc" also
            // gives NONE.
            switch( (string)value ) {
                case DB_MILL_TYPE_ETC:
                    return MillType.ETC;
                case DB_MILL_TYPE_HQ:
                    return MillType.HQ;
                case DB_MILL_TYPE_RTC:
                    return MillType.RTC;
                default:
                    return MillType.NONE;
            }
        }

        public override string ToString() {
            return LocalText;
        }

        public static IList<MillTypeEnum> ToList() {

            IList<MillTypeEnum> list = new List<MillTypeEnum>();

            // One wrapper per member, in the order of the members' underlying values.
            foreach( var val in Enum.GetValues(typeof( MillType )) ) {
                list.Add( new MillTypeEnum( ( MillType )val ) );
            }

            return list;
        }

        #endregion Methods

    }

}
