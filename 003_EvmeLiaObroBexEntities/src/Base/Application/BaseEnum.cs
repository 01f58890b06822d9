/*
 * Wraps a value of enum type T together with two strings read from attributes on its enum member:
 * the DbText kept in the database and a LocalText key translated for display. Conversions run both
 * ways through two private helpers. EnumToDbText reads the attributes of one given member, while
 * DbTextToEnum scans all members for one whose database text matches. A member counts as
 * attributed only when it carries both attributes; otherwise its own name serves as both database
 * text and translation key. Translation happens on each read of LocalText, so it follows the
 * translator's current state.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Base.Application
{
    /// <summary>
    /// Enum che imita l'enum .NET e include la lettura 
    /// di due attributi associati al valore dell'enum:
    /// 1. descrizione visualizzata all'usr
    /// 2. stringa memorizzata nel dbase
    /// esempio:
    /// 1. 
    ///   public enum StateEnum
    ///   {
    ///     [DbText("O")]
    ///     [LocalText("eEnum_ENGINEERING_STATE_ORDERED")]
    ///     Ordered = 1,
    ///
    ///     [DbText("P")]
    ///     [LocalText("eEnum_ENGINEERING_STATE_SET")]
    ///     Set = 2,
    /// 
    ///     [DbText("M")]
    ///     [LocalText("eEnum_ENGINEERING_STATE_IN_PROCESS")]
    ///     InProcess = 3
    /// }
    /// 2.
    /// public class State : BaseEnum<StateEnum>
    ///  {
    ///  }
    ///  3. 
    /// es. lettura descrizione da enum
    /// string myState = .....//"P"
    /// State givenState = State.DbTextToEnum(myState);
    /// string description = givenState.LocalText;
    /// 
    /// es, converti enum in db text
    /// State myState = new State(StateEnum.Ordered);
    /// string dbText = myState.DbText;
    /// 
    /// es, lista possibili valori
    /// IList(State) stateList = State.ToList();
    ///  
    /// </summary>
    public class BaseEnum<T> where T : struct, IConvertible
    {
        private T _value;
        private string _dbText;
        private string _localKey;

        //valore
        public T Value
        {
            get { return this._value; }
        }

        //dbtext
        public string DbText
        {
            get { return this._dbText; }
        }

        //stringa visualizzata
        public virtual string LocalText
        {
            get { return QuickTranslator.Translate(_localKey); }
        }

        public BaseEnum(T value)
        {
            _value = value;
            // Reads database text and key from the member's attributes; only the key is stored,
            // and it is translated when LocalText is read.
            _dbText = EnumToDbText(value, out _localKey);
        }

        public BaseEnum(string dbText)
        {
            _dbText = dbText;
            // .Value throws InvalidOperationException when no member matches dbText, so this
            // constructor requires a known database text; the static DbTextToEnum returns null
            // instead.
            _value = DbTextToEnum(dbText, out _localKey).Value;
        }

        /// <summary>
        /// conversione da oggetto a stringa
        /// utilizzata da componente wpf combobox
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.LocalText;
        }

        #region statico

        public static string ToDbText(T value)
        {
            string localKey = string.Empty;
            return EnumToDbText(value, out localKey);
        }

        public static T? FromDbText(string dbText)
        {
            string localKey = string.Empty;
            return DbTextToEnum(dbText, out localKey);
        }

        /// <summary>
        /// Enum.IsDefined accepts only exactly declared values: with members 1, 2 and 3, FromInt(4)
        /// returns null, as does any bitwise combination that is not itself a declared member.
        /// </summary>
        public static T? FromInt(int ival)
        {
            T? ret = null;
            Type enumType = typeof(T);
            bool found = Enum.IsDefined(enumType, Enum.ToObject(enumType, ival));
            if (found)
                ret = (T)Enum.ToObject(enumType, ival);
            return ret;
        }

        public static BaseEnum<T> DbTextToEnum(string dbText)
        {
            // Returns null when no member matches; the instance built is a plain BaseEnum<T>, even
            // when the call is written through a derived class.
            BaseEnum<T> ret = null;
            T? itemEnum = FromDbText(dbText);
            if (itemEnum.HasValue)
            {
                ret = new BaseEnum<T>(itemEnum.Value);
            }
            return ret;
        }

        public static BaseEnum<T> IntToEnum(int ival)
        {
            BaseEnum<T> ret = null;
            T? itemEnum = FromInt(ival);
            if (itemEnum.HasValue)
            {
                ret = new BaseEnum<T>(itemEnum.Value);
            }
            return ret;
        }

        /// <summary>
        /// One instance per entry of Enum.GetValues, in the order that method gives (by underlying
        /// value); each instance resolves its own attributes through the constructor.
        /// </summary>
        public static IList<BaseEnum<T>> ToList()
        {
            IList<BaseEnum<T>> ret = new List<BaseEnum<T>>();
            foreach (T val in Enum.GetValues(typeof(T)))
            {
                ret.Add(new BaseEnum<T>(val));
            }
            return ret;
        }

        //dal tipo enum al tipo string
        private static string EnumToDbText(T value, out string localKey)
        {
            string dbText = string.Empty;
            localKey = string.Empty;
            try
            {
                // GetMember finds nothing for a value that is not a declared member, e.g. (T)7
                // prints as "7", so indexing [0] throws and the catch below applies.
                System.Reflection.MemberInfo member = value.GetType().GetMember(value.ToString())[0];
                DbTextAttribute attrDbText = (DbTextAttribute)member.GetCustomAttributes(typeof(DbTextAttribute), false)[0];
                // Indexing [0] throws when either attribute is missing, so a member with DbText
                // but no LocalText falls to the catch and its DbText is not used.
                LocalTextAttribute attrLocalText = (LocalTextAttribute)member.GetCustomAttributes(typeof(LocalTextAttribute), false)[0];
                dbText = attrDbText.DbText;
                localKey = attrLocalText.LocalKey;
            }
            catch
            {
                // Both strings become the value's text, which is the member name for a declared
                // value; e.g. an unattributed member Ordered gives "Ordered" for both.
                dbText = Convert.ToString(value);
                localKey = Convert.ToString(value);
            }
            return dbText;
        }

        //dal tipo stringa al tipo enum
        private static T? DbTextToEnum(string dbText, out string localKey)
        {
            T? ret = null;
            Type enumType = typeof(T);
            // Names come in order of underlying value, so if two members share a database text the
            // one with the lower value wins.
            string[] enumNames = Enum.GetNames(enumType);
            localKey = string.Empty;
            foreach (string name in enumNames)
            {
                System.Reflection.MemberInfo member = enumType.GetMember(name)[0];
                object[] dbAttrs = member.GetCustomAttributes(typeof(DbTextAttribute), false);
                object[] localAttrs = member.GetCustomAttributes(typeof(LocalTextAttribute), false);
                bool hasAttrs = dbAttrs.Length > 0 && localAttrs.Length > 0;
                // Mirrors EnumToDbText: without both attributes a member is matched by its name,
                // so conversion in either direction gives the same pairing.
                string candidateDbText = hasAttrs ? ((DbTextAttribute)dbAttrs[0]).DbText : name;
                // Ordinal, case-sensitive comparison: "p" does not match a member whose DbText is
                // "P".
                if (candidateDbText == dbText)
                {
                    ret = (T)Enum.Parse(typeof(T), name);

                    localKey = hasAttrs ? ((LocalTextAttribute)localAttrs[0]).LocalKey : name;

                    break;
                }
            }
            // Null when nothing matched, in which case localKey stays empty.
            return ret;
        }

        #endregion
    }



}
