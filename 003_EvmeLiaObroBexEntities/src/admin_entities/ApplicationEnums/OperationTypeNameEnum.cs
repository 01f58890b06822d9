/*
 * Translates OperationTypeName values to and from the upper-case codes stored in the database, and
 * links those codes to the enum member names shown in the UI. The private constants feed both
 * switches, so each direction matches the same literals and a code survives a round trip.
 * DbToUIText goes from code to enum to member name through DbToOperationTypeNameEnum. UIToDbText
 * goes from member name to enum to code through OperationTypeNameEnumToDb. Text that matches
 * nothing passes through both UI helpers unchanged.
 */
using System;

namespace Evmelia.ObroBex.Entities.Admin.ApplicationEnums
{
    public static class OperationTypeNameEnum
    {
        /// <summary>
        /// Database codes. Each one is used in both switches below, so changing a literal changes
        /// both what is written and what is recognised on read. Some codes differ from the member
        /// name, e.g. Pickiling ↔ "PICKLING", AnnealingTube ↔ "ANNEALINGTUBE", HidroTesting ↔
        /// "HYDROTEST".
        /// </summary>
        private const string DB_OPR_TYPE_GROUP_ENTRY = "ENTRY";
        private const string DB_OPR_TYPE_GROUP_ANNEALING = "ANNEALING";
        private const string DB_OPR_TYPE_GROUP_COLD_ROLLING_MILL = "COLD_ROLLING_MILL";
        private const string DB_OPR_TYPE_GROUP_MILLING = "MILLING";
        private const string DB_OPR_TYPE_GROUP_PICKLING = "PICKLING";
        private const string DB_OPR_TYPE_GROUP_SLITTING = "SLITTING";
        private const string DB_OPR_TYPE_GROUP_SKINPASSING = "SKINPASSING";
        private const string DB_OPR_TYPE_GROUP_STRAIGHTENING = "STRAIGHTENING";
        private const string DB_OPR_TYPE_GROUP_FURNACING = "FURNACING";
        private const string DB_OPR_TYPE_GROUP_CUTTING = "CUTTING";
        private const string DB_OPR_TYPE_GROUP_CUTTINGTOLENGHT = "CUTTINGTOLENGHT";
        private const string DB_OPR_TYPE_GROUP_DRAWING = "DRAWING";
        private const string DB_OPR_TYPE_GROUP_CHECKING = "CHECKING";
        private const string DB_OPR_TYPE_GROUP_SHIPMENT = "SHIPMENT";
        private const string DB_OPR_TYPE_GROUP_ANNTUBE = "ANNEALINGTUBE";
        private const string DB_OPR_TYPE_GROUP_HYDROTEST = "HYDROTEST";
        private const string DB_OPR_TYPE_GROUP_SHARPENING = "SHARPENING";
        private const string DB_OPR_TYPE_GROUP_OTHER = "OTHER";
       

        /// <summary>
        /// Returns the database code for a member by direct lookup. A value outside the eighteen
        /// named members, such as (OperationTypeName)99, falls to the default and yields an empty
        /// string rather than throwing.
        /// </summary>
        public static string OperationTypeNameEnumToDb(OperationTypeName value)
        {
            string toRet = string.Empty;
            switch (value)
            {

                case OperationTypeName.Entry:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_ENTRY;
                    break;
                case OperationTypeName.Annealing:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_ANNEALING;
                    break;
                case OperationTypeName.ColdRollingMill:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_COLD_ROLLING_MILL;
                    break;
                case OperationTypeName.Milling:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_MILLING;
                    break;
                case OperationTypeName.Pickiling:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_PICKLING;
                    break;
                case OperationTypeName.Slitting:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_SLITTING;
                    break;
                case OperationTypeName.Skinpassing:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_SKINPASSING;
                    break;
                case OperationTypeName.Straightening:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_STRAIGHTENING;
                    break;
                case OperationTypeName.Furnacing:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_FURNACING;
                    break;
                case OperationTypeName.Cutting:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_CUTTING;
                    break;
                case OperationTypeName.Drawing:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_DRAWING;
                    break;
                case OperationTypeName.Checking:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_CHECKING;
                    break;
                case OperationTypeName.Shipment:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_SHIPMENT;
                    break;
                case OperationTypeName.Other:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_OTHER;
                    break;
                case OperationTypeName.AnnealingTube:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_ANNTUBE;
                    break;
                case OperationTypeName.HidroTesting:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_HYDROTEST;
                    break;
                case OperationTypeName.Sharpening:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_SHARPENING;
                    break;
                case OperationTypeName.CuttingToLenght:
                    toRet = OperationTypeNameEnum.DB_OPR_TYPE_GROUP_CUTTINGTOLENGHT;
                    break;
                default:
                    toRet = string.Empty;
                    break;
            }
            return toRet;
        }

        /// <summary>
        /// Parses a raw database value into a member and returns null when no code matches, so
        /// callers can tell unknown data from a real member. The value goes through
        /// Convert.ToString first, so null and DBNull.Value both become an empty string and land on
        /// the default. Matching is exact and case-sensitive, so "pickling" also yields null.
        /// </summary>
        public static OperationTypeName? DbToOperationTypeNameEnum(object value)
        {
            OperationTypeName? toRet=null;
            switch (Convert.ToString(value))
            {

                case DB_OPR_TYPE_GROUP_ENTRY:
                    toRet = OperationTypeName.Entry;
                    break;
                case DB_OPR_TYPE_GROUP_ANNEALING:
                    toRet = OperationTypeName.Annealing;
                    break;
                case DB_OPR_TYPE_GROUP_COLD_ROLLING_MILL:
                    toRet = OperationTypeName.ColdRollingMill;
                    break;
                case DB_OPR_TYPE_GROUP_MILLING:
                    toRet = OperationTypeName.Milling;
                    break;
                case DB_OPR_TYPE_GROUP_PICKLING:
                    toRet = OperationTypeName.Pickiling;
                    break;
                case DB_OPR_TYPE_GROUP_SLITTING:
                    toRet = OperationTypeName.Slitting;
                    break;
                case DB_OPR_TYPE_GROUP_SKINPASSING:
                    toRet = OperationTypeName.Skinpassing;
                    break;
                case DB_OPR_TYPE_GROUP_STRAIGHTENING:
                    toRet = OperationTypeName.Straightening;
                    break;
                case DB_OPR_TYPE_GROUP_FURNACING:
                    toRet = OperationTypeName.Furnacing;
                    break;
                case DB_OPR_TYPE_GROUP_CUTTING:
                    toRet = OperationTypeName.Cutting;
                    break;
                case DB_OPR_TYPE_GROUP_DRAWING:
                    toRet = OperationTypeName.Drawing;
                    break;
                case DB_OPR_TYPE_GROUP_CHECKING:
                    toRet = OperationTypeName.Checking;
                    break;
                case DB_OPR_TYPE_GROUP_SHIPMENT:
                    toRet = OperationTypeName.Shipment;
                    break;
                case DB_OPR_TYPE_GROUP_OTHER:
                    toRet = OperationTypeName.Other;
                    break;
                case DB_OPR_TYPE_GROUP_ANNTUBE:
                    toRet = OperationTypeName.AnnealingTube;
                    break;
                case DB_OPR_TYPE_GROUP_SHARPENING:
                    toRet = OperationTypeName.Sharpening;
                    break;
                case DB_OPR_TYPE_GROUP_HYDROTEST:
                    toRet = OperationTypeName.HidroTesting;
                    break;
                case DB_OPR_TYPE_GROUP_CUTTINGTOLENGHT:
                    toRet = OperationTypeName.CuttingToLenght;
                    break;
                default:
                    toRet = null;
                    break;
            }
            
            return toRet;
        }

        /// <summary>
        /// Turns a stored code into the member name for display, e.g. "HYDROTEST" → HidroTesting →
        /// "HidroTesting". An unrecognised code, or null, is returned as given.
        /// </summary>
        public static string DbToUIText(string dbText)
        {
            string toRet = dbText;
            OperationTypeName? val = DbToOperationTypeNameEnum(dbText);
            if (val.HasValue)
            {
                toRet = val.Value.ToString();
            }
            return toRet;

        }

        /// <summary>
        /// Inverse of DbToUIText: parses a member name with the case-sensitive Enum.Parse overload
        /// and converts it to the stored code, e.g. "Pickiling" → "PICKLING".
        /// </summary>
        public static string UIToDbText(string uiText)
        {
            string toRet = uiText;
            object val = null;

            // Enum.Parse throws for null, empty or unknown names; the empty catch swallows that,
            // so val stays null and the input text is returned unchanged. Numeric text also
            // parses: "4" becomes Pickiling and yields "PICKLING", while "99" parses to an unnamed
            // value and yields an empty string.
            try
            {
                val = Enum.Parse(typeof(OperationTypeName), uiText);
            }
            catch
            {
                ///NOP
            }

            // Only a successful parse reaches the code lookup; otherwise toRet keeps the original
            // UI text.
            if (val != null)
            {
                toRet = OperationTypeNameEnumToDb((OperationTypeName)val);
            }
            return toRet;
        }
    }
}
