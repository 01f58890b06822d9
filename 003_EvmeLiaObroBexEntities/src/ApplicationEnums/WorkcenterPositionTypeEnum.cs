using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Maintenance.ApplicationEnums
{
    /// <summary>
    /// Wraps a WorkcenterPositionType value with its stored text and its translated display text.
    /// </summary>
    [Serializable]
    public class WorkcenterPositionTypeEnum
    {
        #region Db Constants Text
        //Db constants
        private const string DB_WRK_POSITION_TYPE_NORMAL = "NORMAL";
        private const string DB_WRK_POSITION_TYPE_CLUSTER = "CLUSTER";
        #endregion

        private WorkcenterPositionType _value;
        private string _dbText;

        /// <summary>
        /// Get or Set the enum value
        /// </summary>
        public WorkcenterPositionType Value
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
        /// Builds the wrapper around the given position type.
        /// </summary>
        public WorkcenterPositionTypeEnum(WorkcenterPositionType value)
        {
            this._value = value;
            this._dbText = WorkcenterPositionTypeEnumToDb(value);
        }

        /// <summary>
        /// Return the translation of the actual value with the select language
        /// </summary>
        public string LocalText
        {
            get
            {
                // The translation key is the member name, so renaming a member changes which text
                // is looked up.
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
                return WorkcenterPositionTypeEnumToDb(Value);
            }
        }

        /// <summary>
        /// Return the text associated to the value.
        /// This is the text you need to store into the DB.
        /// </summary>
        /// <param name="value">The value (WorkcenterPositionType) to translate to His Db text</param>
        /// <returns>The string corrispond to the enum</returns>
        static public string WorkcenterPositionTypeEnumToDb(WorkcenterPositionType value)
        {
            // Only Cluster has its own text. Every other member is stored as NORMAL.
            switch (value)
            {
                case WorkcenterPositionType.Cluster:
                    return DB_WRK_POSITION_TYPE_CLUSTER;
                default:
                    return DB_WRK_POSITION_TYPE_NORMAL;
            }
        }

        /// <summary>
        /// Static method to convert a database value to the corresponding enumeration
        /// </summary>
        /// <param name="value">The value must be an object that return, with ToString(), one of the constants defined</param>
        /// <returns>The value as WorkcenterPositionType enum</returns>
        public static WorkcenterPositionType  DbToWorkcenterPositionTypeEnum(object value)
        {
            // Null and DBNull become an empty string here. Anything other than an exact,
            // case-sensitive CLUSTER reads back as Normal.
            switch (Convert.ToString(value))
            {
                case DB_WRK_POSITION_TYPE_CLUSTER:
                    return WorkcenterPositionType.Cluster;
                default:
                    return WorkcenterPositionType.Normal;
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
        public static IList<WorkcenterPositionTypeEnum> ToList()
        {
            IList<WorkcenterPositionTypeEnum> WorkcenterPositionTypeEnumList = new List<WorkcenterPositionTypeEnum>();
            // Builds one wrapper per declared member, in ascending order of the underlying values.
            foreach (WorkcenterPositionType type in Enum.GetValues(typeof(WorkcenterPositionType)))
            {
                WorkcenterPositionTypeEnumList.Add(new WorkcenterPositionTypeEnum(type));
            }
            return WorkcenterPositionTypeEnumList;
        }
    }
}
