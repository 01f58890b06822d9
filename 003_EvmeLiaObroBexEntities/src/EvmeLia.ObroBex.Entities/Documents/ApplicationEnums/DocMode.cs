/*
 * Wraps a DocMode value together with the text used for it in the database, and gives a translated
 * label through QuickTranslator. Two static switch methods convert between the enum and the text
 * in both directions. Either constructor fills both fields, and ToList builds one wrapper per
 * DocMode member.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Documents.ApplicationEnums
{
    public class DocModeEnum
    {
        #region db values constants

        private const string DB_DOC_MODE_CONFIRMED                  = ""; //"Confermato";
        private const string DB_DOC_MODE_NEW                        = "NEW"; //"Nuovo";
        private const string DB_DOC_MODE_REVISION                   = "REVISION"; //"Revisione";

        #endregion

        private DocMode _value;
        private string _dbText;

        public DocMode Value
        {
            get { return _value; }
        }
        public string DbText
        {
            get { return _dbText; }
        }

        public DocModeEnum(DocMode value)
        {
            _value = value;
            _dbText = DocModeEnumToDb(value);
        }

        /// <summary>
        /// Keeps dbText exactly as passed, while Value comes from the trimmed text. For example, "
        /// NEW " gives New but keeps its spaces in DbText.
        /// </summary>
        public DocModeEnum(string dbText)
        {
            _dbText = dbText;
            _value = DbToDocModeEnum(dbText);
        }

        public override string ToString()
        {
            // The translation key is "DocMode." plus the member name, for example
            // "DocMode.Revision".
            return QuickTranslator.Translate("DocMode." + _value.ToString());
        }

        #region static utility enum/string converter functions

        public static string DocModeEnumToDb(DocMode value)
        {
            switch (value)
            {
                case DocMode.Confirmed: return DB_DOC_MODE_CONFIRMED;
                case DocMode.New: return DB_DOC_MODE_NEW;
                case DocMode.Revision: return DB_DOC_MODE_REVISION;
                // Values outside the three members are written with the Confirmed text.
                default: return DB_DOC_MODE_CONFIRMED;
            }
        }

        public static DocMode DbToDocModeEnum(object value)
        {
            // Convert.ToString turns null into an empty string, and non-empty text is trimmed
            // before matching. Matching is case-sensitive, so "new", null or any other unmatched
            // text ends as Confirmed.
            string text = Convert.ToString(value);
            if (!string.IsNullOrEmpty(text)) text = text.Trim();
            switch (text)
            {
                //Condition added to manage a null empty value for DB_DOC_MODE_CONFIRMED
                case DB_DOC_MODE_CONFIRMED: return DocMode.Confirmed;
                case DB_DOC_MODE_NEW: return DocMode.New;
                case DB_DOC_MODE_REVISION: return DocMode.Revision;
                default: return DocMode.Confirmed;
            }
        }

        public static IList<DocModeEnum> ToList()
        {
            IList<DocModeEnum> l = new List<DocModeEnum>();

            //Use the Enum.GetValues method to return an Array of DataCode
            //objects from the Enum with Type == typeof(DataCode)
            foreach (DocMode e in System.Enum.GetValues(typeof(DocMode)))
            {
                l.Add(new DocModeEnum(e));
            }
            return l;
        }

        #endregion
    }
}
