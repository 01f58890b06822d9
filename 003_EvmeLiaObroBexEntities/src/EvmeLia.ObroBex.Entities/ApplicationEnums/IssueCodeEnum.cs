using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.ApplicationEnums
{
    /// <summary>
    /// defines the IssueCode as an enum
    /// </summary>
    public class IssueCodeEnum
    {
        //NB: mapping of the position in db tab-command-server with the name of the IssueCode
        //Do not change the signification without to change evrything (values and enum)
        //unless changing the signification in all the applications.
        const string DB_ISSUE_GOOD = "GOOD";
        /// <summary>
        /// Stored codes are four characters each. Per the note above, other applications read the
        /// same codes, so every mapping and the enum must change together.
        /// </summary>
        const string DB_ISSUE_QUARANTINE = "QURT";
        const string DB_ISSUE_REWORK = "RWRK";
        const string DB_ISSUE_SCRAP = "SCRP";
        const string DB_ISSUE_2QUALITY = "2QUL";
        const string DB_ISSUE_STANDARD = "STND";
        const string DB_ISSUE_SUPERCONTROL = "SPCR";
        const string DB_ISSUE_ADVANTAGE = "ADVG";

        private IssueCode _value;
        private string _dbText;

        /// <summary>
        /// The issuecode value under IssueCode enum format
        /// </summary>
        public IssueCode Value
        {
            get { return _value; }
        }

        /// <summary>
        /// The issuecode value under String under database format
        /// </summary>
        public string DbText
        {
            get { return _dbText; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">Set the value as a IssueCode enum parameter</param>
        public IssueCodeEnum(IssueCode value)
        {
            _value = value;
            // DbText is always derived from the enum, so both properties agree for this
            // constructor.
            _dbText = IssueEnumToDb(value);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dbText">Set the value as a string under the Db Format parameter</param>
        public IssueCodeEnum(string dbText)
        {
            // The text is kept exactly as given. An unknown text keeps its raw DbText while Value
            // falls back to Good: "XXXX" gives Value Good and DbText "XXXX".
            _dbText = dbText;
            _value = DbToIssueEnum(dbText);
        }

        /// <summary>
        /// Provides the translated string associated with _value
        /// </summary>
        public string LocalText
        {
            // The translation key is built from the enum member name, for example
            // "IssueCode.Rework". Renaming a member therefore changes its key.
            get { return QuickTranslator.Translate("IssueCode." + _value); }
        }

        public override string ToString()
        {
            return LocalText;
        }

        /// <summary>
        /// Returns a string under Db Format thanks to the enum given as a parameter
        /// </summary>
        /// <param name="value">Parameter of the enum's function</param>
        /// <returns>string under Db Format</returns>
        public static string IssueEnumToDb(IssueCode value)
        {
            switch (value)
            {
                case IssueCode.Good:
                    return DB_ISSUE_GOOD;
                case IssueCode.Quarantine:
                    return DB_ISSUE_QUARANTINE;
                case IssueCode.Rework:
                    return DB_ISSUE_REWORK;
                case IssueCode.Scrap:
                    return DB_ISSUE_SCRAP;
                case IssueCode.SecondQuality:
                    return DB_ISSUE_2QUALITY;
                case IssueCode.Standard:
                    return DB_ISSUE_STANDARD;
                case IssueCode.SuperControl:
                    return DB_ISSUE_SUPERCONTROL;
                case IssueCode.Advantage:
                    return DB_ISSUE_ADVANTAGE;
            }
            // Any value without a case, such as an undefined cast integer, is stored as GOOD.
            return DB_ISSUE_GOOD;
        }

        /// <summary>
        /// Returns an ennum @see IssueCode thanks to the Db string given as a parameter
        /// </summary>
        /// <param name="value">a string needed to find the enum</param>
        /// <returns>the enum @see IssueCode</returns>
        public static IssueCode DbToIssueEnum(object value)
        {
            // Convert.ToString turns null and DBNull into an empty string, so a missing value
            // reaches the fallback below instead of throwing.
            string issuecodeStr = System.Convert.ToString(value);
            // No GOOD case is needed, since GOOD, empty, unknown and wrongly cased codes ("rwrk")
            // all fall through to Good. Matching is exact and case-sensitive.
            switch (issuecodeStr)
            {
                case DB_ISSUE_STANDARD:
                    return IssueCode.Standard;
                case DB_ISSUE_QUARANTINE:
                    return IssueCode.Quarantine;
                case DB_ISSUE_REWORK:
                    return IssueCode.Rework;
                case DB_ISSUE_SCRAP:
                    return IssueCode.Scrap;
                case DB_ISSUE_2QUALITY:
                    return IssueCode.SecondQuality;
                case DB_ISSUE_SUPERCONTROL:
                    return IssueCode.SuperControl;
                case DB_ISSUE_ADVANTAGE:
                    return IssueCode.Advantage;
            }

            return IssueCode.Good;
        }

        /// <summary>
        /// generates a list of IssueCodeEnum
        /// </summary>
        /// <returns>a list of IssueCodeEnum</returns>
        public static IList<IssueCodeEnum> ToList()
        {
            IList<IssueCodeEnum> issueCodes = new List<IssueCodeEnum>();
            // Entries follow Enum.GetValues order, which is sorted by underlying value. Each entry
            // gets its DbText through IssueEnumToDb.
            foreach (IssueCode issueCode in System.Enum.GetValues(typeof(IssueCode)))
                issueCodes.Add(new IssueCodeEnum(issueCode));
            return issueCodes;
        }
    }
}
