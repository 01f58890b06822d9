/*
 * Converts between ParamGroup enum values and the text codes stored in the database, in both
 * directions. Both methods fall back to General, so neither direction fails on bad input: an
 * unlisted value writes "GENERAL", and an unknown code reads back as General. Most codes are the
 * member names in upper case, but Warehouse is stored as "WMS".
 */
using System;

namespace Evmelia.ObroBex.Entities.ApplicationEnums {
    public static class ParamGroupEnum {
        const string DB_GENERAL = "GENERAL";
        const string DB_TRACKING = "TRACKING";
        const string DB_USERINTERFACE = "USER_INTERFACE";
        const string DB_TMPPARAM = "TMP_PARAM";
        const string DB_MANAGER = "MANAGER";
        const string DB_FIELD = "FIELD";
        const string DB_SCALE = "SCALE";
        /// <summary>
        /// Warehouse is stored as "WMS", not as its name, so the code cannot be built from the enum
        /// name.
        /// </summary>
        const string DB_WAREHOUSE = "WMS";

        public static String ParamGroupEnumToDb(ParamGroup value) {
            switch (value) {
                case ParamGroup.General:
                    return DB_GENERAL;
                case ParamGroup.Tracking:
                    return DB_TRACKING;
                case ParamGroup.UserInterface:
                    return DB_USERINTERFACE;
                case ParamGroup.TmpParam:
                    return DB_TMPPARAM;
                case ParamGroup.Manager:
                    return DB_MANAGER;
                case ParamGroup.Field:
                    return DB_FIELD;
                case ParamGroup.Scale:
                    return DB_SCALE;
                case ParamGroup.Warehouse:
                    return DB_WAREHOUSE;
                // Catches integers cast to ParamGroup outside the declared members, storing them
                // as General.
                default:
                    return DB_GENERAL;
            }
        }

        public static ParamGroup DbToParamGroupEnum(object value) {
            // Matching is exact and case-sensitive, so "tracking" reads as General. Non-string
            // objects such as DBNull throw InvalidCastException at the cast, while null falls to
            // the default.
            switch ((String)value) {
                case DB_GENERAL:
                    return ParamGroup.General;
                case DB_TRACKING:
                    return ParamGroup.Tracking;
                case DB_USERINTERFACE:
                    return ParamGroup.UserInterface;
                case DB_TMPPARAM:
                    return ParamGroup.TmpParam;
                case DB_MANAGER:
                    return ParamGroup.Manager;
                case DB_FIELD:
                    return ParamGroup.Field;
                case DB_SCALE:
                    return ParamGroup.Scale;
                case DB_WAREHOUSE:
                    return ParamGroup.Warehouse;
                default:
                    return ParamGroup.General;
            }
        }
    }
}
