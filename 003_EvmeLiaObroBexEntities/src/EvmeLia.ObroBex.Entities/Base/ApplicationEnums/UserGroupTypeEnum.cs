/*
 * Wraps a UserGroupType value with its database code and translated name, and converts between
 * UserGroupType values and the codes "NONE" and "DOC". Value can be changed after construction,
 * and DbText is recomputed from it on every read. Both directions fall back to None: unknown enum
 * values are written as "NONE", and null or unrecognized codes read back as None.
 */
using System;
using System.Collections.Generic;

using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Base.ApplicationEnums
{
    /// <summary>
    /// Tipo Gruppo Utenti (per tutta l'applicazione)
    /// </summary>
    public class UserGroupTypeEnum
    {

        #region VALORI RECUPERATI DA DB

        /// <summary> Gruppi Utenti Default </summary>
        private const string DB_USERGROUP_TYPE_NONE = "NONE";
        private const string DB_USERGROUP_TYPE_DOC = "DOC";

        #endregion


        #region PRIVATE MEMBERS

        string _dbText;

        UserGroupType _value;
        #endregion

        /// <summary> class ctor </summary>
        /// <param name="value"> enumeration value</param>
        public UserGroupTypeEnum(UserGroupType value)
        {
            _value = value;
            _dbText = UserGroupTypeEnumToDb(value);
        }

        /// <summary>
        /// Value Componente Vista
        /// </summary>
        public UserGroupType Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #region PUBLIC PROPERTIES
       
        public string LocalText
        {
            // The translation key is the bare member name with no type prefix, so Document is
            // looked up as "Document".
            get { return QuickTranslator.Translate(_value.ToString()); }
        }

        public string DbText
        {
            get { return UserGroupTypeEnumToDb(Value); }
        }

        #endregion

        #region PUBLIC MEMBERS

        #region STRING
        public static string UserGroupTypeEnumToDb(UserGroupType value)
        {
            switch (value)
            {
                case UserGroupType.None:
                    return DB_USERGROUP_TYPE_NONE;
                case UserGroupType.Document:
                    return DB_USERGROUP_TYPE_DOC;
            }

            // Values without their own case are stored as "NONE", the same code as None itself.
            return DB_USERGROUP_TYPE_NONE;
        }
        public static UserGroupType DbTrackingQueueStatusToEnum(object value)
        {
            // A null reference matches no case and gives None. A non-string value, including
            // DBNull, makes the cast throw InvalidCastException.
            switch ((string)value)
            {
                case DB_USERGROUP_TYPE_DOC:
                    return UserGroupType.Document;
                case DB_USERGROUP_TYPE_NONE:
                    return UserGroupType.None;
            }

            return UserGroupType.None;
        }
        #endregion

        /// <summary> classic ToString override </summary>
        /// <returns> localized enumeration value description </returns>
        public override string ToString()
        {
            return LocalText;
        }

        public static IList<UserGroupTypeEnum> ToList()
        {
            IList<UserGroupTypeEnum> lst = new List<UserGroupTypeEnum>();

            // Builds one wrapper per UserGroupType member, sorted by underlying value, and each
            // wrapper computes its code through UserGroupTypeEnumToDb.
            foreach (UserGroupType tt in Enum.GetValues(typeof(UserGroupType)))
            {
                lst.Add(new UserGroupTypeEnum(tt));
            }
            return lst;
        }
        #endregion
    }
}
