/*
 * Pairs a DocStatus value with its database text and a translated label, in the same shape as
 * DocModeEnum. Two static switches convert between the enum and the text, and each constructor
 * fills both fields. ToList returns one wrapper per DocStatus member. Unmatched input in either
 * direction becomes Ready or its READY text.
 */
using System.Collections;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Language;

namespace Evmelia.ObroBex.Entities.Documents.ApplicationEnums
{
    public class DocStatusEnum
    {
        #region db values constants

        private const string DB_DOC_STATUS_INPROGRESS               = "INPROGRESS";         //"Non confermato";
        private const string DB_DOC_STATUS_READY                    = "READY";              //"Confermato";
        private const string DB_DOC_STATUS_APPROVED                 = "APPROVED";           //"Approvato";
        private const string DB_DOC_STATUS_SUSPENDED                = "SUSPENDED";          //"Sospeso";
        private const string DB_DOC_STATUS_WAITING_PUBLISHING       = "WAITING_PUBLISHING"; //"In pubblicazione";
        private const string DB_DOC_STATUS_UNPUBLISHED              = "UNPUBLISHED";        //"Non pubblicato";
        private const string DB_DOC_STATUS_REJECTED                 = "REJECTED";           //"Rifiutato";

        #endregion

        private DocStatus _value;
        private string _dbText;

        public DocStatus Value
        {
            get { return _value; }
        }
        public string DbText
        {
            get { return _dbText; }
        }

        public DocStatusEnum(DocStatus value)
        {
            _value = value;
            // The database text is derived from the value, so an undefined value stores the READY
            // text while Value keeps the undefined number.
            _dbText = DocStatusEnumToDb(value);
        }

        public DocStatusEnum(string dbText)
        {
            // The raw text is stored untouched, so DbText keeps unrecognized input even though
            // Value then reads Ready.
            _dbText = dbText;
            _value = DbToDocStatusEnum(dbText);
        }

        /// <summary>
        /// Returns the same text as ToString: the translation of "DocStatus." plus the member name,
        /// for example "DocStatus.Approved".
        /// </summary>
        public string LocText
        {
            get { return ToString(); }
        }
        
        public override string ToString()
        {
            return QuickTranslator.Translate("DocStatus." + _value.ToString());
        }

        #region static utility enum/string converter functions

        public static string DocStatusEnumToDb(DocStatus value)
        {
            switch (value)
            {
                case DocStatus.InProgress: return DB_DOC_STATUS_INPROGRESS;
                case DocStatus.Ready: return DB_DOC_STATUS_READY;
                case DocStatus.Approved: return DB_DOC_STATUS_APPROVED;
                case DocStatus.Suspended: return DB_DOC_STATUS_SUSPENDED;
                case DocStatus.WaitingPublishing: return DB_DOC_STATUS_WAITING_PUBLISHING;
                case DocStatus.Unpublished: return DB_DOC_STATUS_UNPUBLISHED;
                case DocStatus.Rejected: return DB_DOC_STATUS_REJECTED;
                // Undefined enum values are written as READY rather than rejected.
                default: return DB_DOC_STATUS_READY;
            }
        }

        public static DocStatus DbToDocStatusEnum(object value)
        {
            // The direct string cast throws InvalidCastException for a non-string argument such as
            // DBNull, while null matches no case and returns Ready. Unlike DocMode there is no
            // trimming, so " READY " or "approved" also end as Ready through the default.
            switch ((string)value)
            {
                case DB_DOC_STATUS_INPROGRESS: return DocStatus.InProgress;
                case DB_DOC_STATUS_READY: return DocStatus.Ready;
                case DB_DOC_STATUS_APPROVED: return DocStatus.Approved;
                case DB_DOC_STATUS_SUSPENDED: return DocStatus.Suspended;
                case DB_DOC_STATUS_WAITING_PUBLISHING: return DocStatus.WaitingPublishing;
                case DB_DOC_STATUS_UNPUBLISHED: return DocStatus.Unpublished;
                case DB_DOC_STATUS_REJECTED: return DocStatus.Rejected;
                default: return DocStatus.Ready;
            }
        }

        public static IList<DocStatusEnum> ToList()
        {
            IList<DocStatusEnum> l = new List<DocStatusEnum>();

            //Use the Enum.GetValues method to return an Array of DataCode
            //objects from the Enum with Type == typeof(DataCode)
            foreach (DocStatus e in System.Enum.GetValues(typeof(DocStatus)))
            {
                l.Add(new DocStatusEnum(e));
            }
            return l;
        }

        #endregion

    }
}
