using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums
{
    /// <summary>
    /// Wraps a GrindingType value with its stored text and its translated display text. The stored
    /// form has only two values.
    /// </summary>
    public class GrindingTypeEnum
    {
        #region Constants Text
        //Db constants
        private const string DB_GRINDING_TYPE_CHECKED = "CHECK";
        private const string DB_GRINDING_TYPE_ERROR = "ERROR";
        #endregion

       private GrindingType _value;
       private string _dbText;

       /// <summary>
        /// Get or Set the enum value
        /// </summary>
        public GrindingType Value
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
        public GrindingTypeEnum(GrindingType value)
        {
            this._value = value;
            this._dbText = GrindingTypeEnumToDb(value);
        }

        /// <summary>
        /// Return the translation of the actual value with the select language
        /// </summary>
        public string LocalText
        {
            get
            {
                // The translation key is the member name, so renaming a GrindingType member
                // changes which text is looked up.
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
                return GrindingTypeEnumToDb(Value);
            }
        }

        /// <summary>
        /// Return the text associated to the value.
        /// This is the text you need to store into the DB.
        /// </summary>
        /// <param name="value">The value (GrindingType) to translate to His Db text</param>
        /// <returns>The string corrispond to the enum</returns>
        static public string GrindingTypeEnumToDb(GrindingType value)
        {
            // Only Error has its own text. Every other member, including any added later, is
            // stored as CHECK.
            switch (value)
            {
                case GrindingType.Error:
                    return DB_GRINDING_TYPE_ERROR;
                default:
                    return DB_GRINDING_TYPE_CHECKED;
            }
        }
        
        /// <summary>
        /// Static method to convert a database value to the corresponding enumeration
        /// </summary>
        /// <param name="value">The value must be an object that return, with ToString(), one of the constants defined</param>
        /// <returns>The value as GrindingType enum</returns>
        public static GrindingType  DbToGrindingType(object value)
        {
            // Convert.ToString turns null and DBNull into an empty string, so a missing value
            // reads back as Checked. Matching is exact and case sensitive: "error" also gives
            // Checked.
            switch (Convert.ToString(value))
            {
                case DB_GRINDING_TYPE_ERROR:
                    return GrindingType.Error;
                default:
                    return GrindingType.Checked;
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
        public static IList<GrindingTypeEnum> ToList()
        {
            IList<GrindingTypeEnum> GrindingTypeEnumList = new List<GrindingTypeEnum>();
            // Builds one wrapper per declared member, in ascending order of the underlying values.
            foreach (GrindingType type in Enum.GetValues(typeof(GrindingType)))
            {
                GrindingTypeEnumList.Add(new GrindingTypeEnum(type));
            }
            return GrindingTypeEnumList;
        }
    }
}
