using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums
{
    /// <summary>
    /// Wraps a RollType value with its stored text and its translated display text.
    /// </summary>
    [Serializable]
    public class RollTypeEnum
    {
       #region Db Constants Text
        //Db constants
        private const string DB_ROLL_TYPE_NORMAL = "NORMAL";
        private const string DB_ROLL_TYPE_IDLE_FLANGE = "IDLE_FLANGE";
        private const string DB_ROLL_TYPE_BLADE = "BLADE";
        #endregion

       private RollType _value;
       private string _dbText;

       /// <summary>
        /// Get or Set the enum value
        /// </summary>
        public RollType Value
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
        /// It's the constructor 
        /// </summary>
        /// <param name="value">Is the value used to create the enum</param>
        public RollTypeEnum(RollType value)
        {
            this._value = value;
            this._dbText = RollTypeEnumToDb(value);
        }

        /// <summary>
        /// Return the translation of the actual value with the select language
        /// </summary>
        public string LocalText
        {
            get
            {
                // The translation key is the member name, so renaming a RollType member changes
                // which text is looked up.
                return Language.QuickTranslator.Translate(_value.ToString());
            }
        }

        /// <summary>
        /// Return the text for Db
        /// </summary>
        public string DbText
        {
            get
            {
                // Recomputed on every read, so it follows later changes to Value.
                return RollTypeEnumToDb(Value);
            }
        }

        /// <summary>
        /// Return the text associated to the value.
        /// This is the text you need to store into the DB.
        /// </summary>
        /// <param name="value">The value (RollType) to translate to His Db text</param>
        /// <returns>The string corrispond to the enum</returns>
        static public string RollTypeEnumToDb(RollType value)
        {
            // Only Blade has its own text. Every other member is stored as NORMAL.
            switch (value)
            {
                case RollType.Blade:
                    return DB_ROLL_TYPE_BLADE;
                default:
                    return DB_ROLL_TYPE_NORMAL;
            }
        }
        
        /// <summary>
        /// Static method to convert a database value to the corresponding enumeration
        /// </summary>
        /// <param name="value">The value must be an object that return, with ToString(), one of the constants defined</param>
        /// <returns>The value as RollType enum</returns>
        public static RollType  DbToRollTypeEnum(object value)
        {
            // Null and DBNull become an empty string here. Any text other than an exact,
            // case-sensitive BLADE reads back as Normal.
            switch (Convert.ToString(value))
            {
                case DB_ROLL_TYPE_BLADE:
                    return RollType.Blade;
                default:
                    return RollType.Normal;
            }
        }
        
        /// <summary>
        /// Return the local string translation of the value.
        /// If you need the value you have to refer to the object property -Value-
        /// </summary>
        /// <returns>Return the local string corrispond to the select Language</returns>
        public override string ToString()
        {
            return LocalText;
        }

        /// <summary>
        /// Static method used when you need to to populate combo, list and so on.
        /// </summary>
        /// <returns>An entire list with elements of this enumeration like in a combo or list where you can select one of this.</returns>
        public static IList<RollTypeEnum> ToList()
        {
            IList<RollTypeEnum> RollTypeEnumList = new List<RollTypeEnum>();
            // Builds one wrapper per declared member, in ascending order of the underlying values.
            foreach (RollType type in Enum.GetValues(typeof(RollType)))
            {
                RollTypeEnumList.Add(new RollTypeEnum(type));
            }
            return RollTypeEnumList;
        }
    }
}
