/*
 * Turns an enum type into a list of display-name and integer-value pairs, optionally translating
 * each name and skipping named members. The shorter overloads pass no translator, so names come
 * back unchanged.
 */
using System;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.List {
    public static class EnumUtil {

        /// <summary>
        /// Names come in Enum.GetNames order, which follows the members' values. Exceptions are
        /// matched by their ToString against the raw member name before translation, so passing the
        /// enum value itself works. For an enum {A=1, B=2} with exception B, the result is
        /// [("A",1)].
        /// </summary>
        public static List<KeyValuePair<string, int>> EnumToList(Type enumType, Language.TranslateProc tp, params object[] exceptions) {
            if (tp==null) {
                tp=new Evmelia.ObroBex.Entities.Language.TranslateProc(NullTranslate);
            }

            string[] enumsString=Enum.GetNames(enumType);
            List<KeyValuePair<string, int>> returnList=null;
            Dictionary<string, object> exceptionDictionary=ToDictionary(exceptions);

                returnList=new List<KeyValuePair<string, int>>();
                foreach (string val in enumsString) {
                    KeyValuePair<string, int> kvp=new KeyValuePair<string, int>(tp(val), (int)Enum.Parse(enumType, val));

                    if (!exceptionDictionary.ContainsKey(val)) {
                        returnList.Add(kvp);
                    }
                }

            return returnList;
        }

        public static List<KeyValuePair<string, int>> EnumToList(Type enumType, params object[] exceptions) {
            return EnumToList(enumType, null, exceptions);
        }

        public static List<KeyValuePair<string, int>> EnumToList(Type enumType) {
            return EnumToList(enumType, null, null);
        }

        static Dictionary<string, object> ToDictionary(object[] exceptions) {
            Dictionary<string, object> returnValue=new Dictionary<string, object>();
            if (exceptions!=null) {
                foreach (object exception in exceptions) {
                    // Dictionary.Add throws ArgumentException when two exceptions share the same
                    // text, and a null element throws NullReferenceException.
                    returnValue.Add(exception.ToString(), exception);
                }
            }
            return returnValue;
        }

        static string NullTranslate(string key) {
            return key;
        }
    }
}
