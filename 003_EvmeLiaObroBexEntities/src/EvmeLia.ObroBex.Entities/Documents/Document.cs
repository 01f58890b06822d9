/*
 * Models a versioned document. It holds metadata such as name, size, hash, major/minor/revision
 * numbers, author, lock state, status, mode, category and feature group. It also references its
 * content stream, a PDF stream, earlier versions and authorized users. Derived values (extension,
 * PDF name, version strings, status and mode wrappers) are recomputed on each read from the
 * fields. Equality and hashing rest on the Guid Id alone. Members pointing to other entities are
 * virtual and backed by protected fields, so subclasses can override them.
 */
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.Language;
using Evmelia.ObroBex.Entities.Users;

using System;
using System.Runtime.Serialization;
using System.IO;
using Evmelia.ObroBex.Entities.Documents.ApplicationEnums;
using Evmelia.ObroBex.Entities.Base;

namespace Evmelia.ObroBex.Entities.Documents
{
    /// <summary>
    /// Only members marked DataMember take part in data-contract serialization. The stream, author,
    /// status, lock, feature and collection properties are unmarked and left out, as are
    /// Prev_major_version and Prev_minor_version, while Prev_revision is included.
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/ObrobexDocument/")]
    ///<summary>
    /// Document class is used as entity for documents themselves.
    ///</summary>
    public class Document : BaseEntityLazyLoadable
    {
        #region DOCUMENTS CONSTANTS

        public const string DOC_PDF_FILE_EXTENSION = ".pdf";

        #endregion
        
        private Guid _id;
		/// <summary>
		/// Name, description, hash and comment start as empty strings. The version starts at 1.0.0
		/// and the previous version at 0.0.0, so a new Document reports FileVersion "1.0.0".
		/// </summary>
		private string _name = string.Empty;
        private string _description = string.Empty;
        private int _size = 0;
		protected DocumentStream _stream;
        private string _sha = string.Empty;
        private int _major_version = 1;
        private int _minor_version = 0;
        private int _revision = 0;
        private DateTime _date;
        protected User _author;
        private string _comment = string.Empty;
        private int _prev_major_version = 0;
        private int _prev_minor_version = 0;
        private int _prev_revision = 0;
        private Guid _prev_doc;

		/// <summary>
		/// Old and Lock are plain flags. The locking user is kept separately in User_lock, and
		/// nothing here keeps the two consistent.
		/// </summary>
		private bool _old;
		private bool _lock;
        private DocStatus _status;

        private string _feature_group;
        protected AbstractFeatures<FeatureCode> _features;
        private string _action;
        private Guid _id_category;
        private string _category_name;
        protected User _user_lock;
        private bool _published;
        private string _content_type;
        protected string _poId;
        private DocMode _mode;
        protected EntityCollection<User> _authorized_users;
        protected EntityCollection<Document> _prev_documents;

        /// <summary>
        /// HasPdf is a separate flag; nothing in this class sets it from Pdf_public_stream or
        /// checks that the two agree.
        /// </summary>
        private bool _hasPdf;
        protected DocumentStream _pdf_public_stream;

        private bool _isReadOnly;
        private string _url;

        #region functional area
        /// <summary>
        /// Both start false, so the original is not downloadable and FileVersion shows the real
        /// numbers until these are set.
        /// </summary>
        private bool _downloadOriginalEnabled = false;
        private bool _hideVersion = false;

        private FunctionalArea _docArea;
        public FunctionalArea DocArea
        {
            get { return _docArea; }
            set { _docArea = value; }
        }

        public bool HideVersion
        {
            get { return _hideVersion; }
            set { _hideVersion = value; }
        }

        public string DocAreaDesc
        {
            // Uses the area's ToString text as the translation key.
            get { return QuickTranslator.Translate(_docArea.ToString()); }
        }
        #endregion


        #region properties

        [DataMember()]
        public DocMode Mode
        {
            get { return _mode; }
            set { _mode = value; }
        }


        [DataMember()]
        public Guid Id
	    {
		    get { return _id; }
		    set { _id = value; }
	    }

        [DataMember()]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember()]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [DataMember()]
        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        /// <summary>
        /// Stream is a DocumentStream wrapper, which itself holds both original bytes and a PDF
        /// byte array. Pdf_public_stream below is a second, separate wrapper.
        /// </summary>
        public virtual DocumentStream Stream
        {
            get { return _stream; }
            set { _stream = value; }
        }

        public virtual DocumentStream Pdf_public_stream
        {
            get { return _pdf_public_stream; }
            set { _pdf_public_stream = value; }
        }

        public bool HasPdf
        {
            get { return _hasPdf; }
            set { _hasPdf = value; }
        }

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { _isReadOnly = value; }
        }
        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }

        public bool DownloadOriginalEnabled
        {
            get { return _downloadOriginalEnabled; }
            set { _downloadOriginalEnabled = value; }
        }


        public string Extension
        {
            // Path.GetExtension keeps the leading dot and returns an empty string when the name
            // has none, for example "spec.PDF" gives ".PDF".
            get { return Path.GetExtension(_name); }
        }

        /// <summary>
        /// Return a boolean value to detect if the document is a Pdf document
        /// </summary>
        public bool IsPdf
        {
            // Lowercases before comparing, so ".PDF" and ".Pdf" both count as PDF, while a name
            // with no extension gives false.
            get { return this.Extension.ToLower() == Document.DOC_PDF_FILE_EXTENSION; }
        }

        public string PdfName
        {
            // Replaces only the last extension: "plan.docx" gives "plan.pdf" and "data.tar.gz"
            // gives "data.tar.pdf". A name without an extension simply gains ".pdf".
            get { return Path.GetFileNameWithoutExtension(_name) + Document.DOC_PDF_FILE_EXTENSION; }
        }

        [DataMember()]
        public string Sha
        {
            get { return _sha; }
            set { _sha = value; }
        }

        [DataMember()]
        public int Major_version
        {
            get { return _major_version; }
            set { _major_version = value; }
        }

        [DataMember()]
        public int Minor_version
        {
            get { return _minor_version; }
            set { _minor_version = value; }
        }

        [DataMember()]
        public int Revision
        {
            get { return _revision; }
            set { _revision = value; }
        }

        [DataMember()]
        public DateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public virtual User Author
		{
			get { return _author; }
			set { _author = value; }
		}

        public string AuthorName
        {
            get 
            { 
                // Returns an empty string rather than null when no author is set.
                if (_author == null) 
                    return "";
                else
                    return Author.Name; 
            }
        }

        [DataMember()]
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        public int Prev_major_version
        {
            get { return _prev_major_version; }
            set { _prev_major_version = value; }
        }

        public int Prev_minor_version
        {
            get { return _prev_minor_version; }
            set { _prev_minor_version = value; }
        }

        [DataMember()]
        public int Prev_revision
        {
            get { return _prev_revision; }
            set { _prev_revision = value; }
        }

        public String PrevFileVersion
        {
            // Built from the three previous-version numbers, for example 1, 2 and 0 give "1.2.0".
            // Unlike FileVersion, it ignores HideVersion.
            get { return _prev_major_version.ToString() + "." + _prev_minor_version.ToString() + "." + _prev_revision.ToString(); }
        }

        public Guid Prev_doc
        {
            get { return _prev_doc; }
            set { _prev_doc = value; }
        }

        public string FileVersion
        {
            get 
            {
                // With HideVersion set, every document reports "1.0.0" whatever its numbers.
                // Otherwise major 2, minor 1 and revision 4 give "2.1.4".
                string file_version = "1.0.0";
                if (!_hideVersion)
                {
                    file_version = _major_version.ToString() + "." + _minor_version.ToString() + "." + _revision.ToString();
                }
                return file_version; 
            }
        }

        public bool Lock
        {
            get { return _lock; }
            set { _lock = value; }
        }


        public virtual User User_lock
        {
            get { return _user_lock; }
            set { _user_lock = value; }
        }
        
        public bool Old
		{
			get { return _old; }
			set { _old = value; }
		}

        public DocStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [DataMember()]
        public string Feature_group
        {
            get { return _feature_group; }
            set { _feature_group = value; }
        }

        public virtual AbstractFeatures<FeatureCode> Features
        {
            get { return _features; }
            set { _features = value; }
        }

        [DataMember()]
        public string Action
        {
            get { return _action; }
            set { _action = value; }
        }

        public Guid Id_category
        {
            get { return _id_category; }
            set { _id_category = value; }
        }

        public virtual EntityCollection<Document> Prev_Documents
        {
            get { return _prev_documents; }
            set { _prev_documents = value; }
        }

        public virtual EntityCollection<User> Authorized_users
        {
            get { return _authorized_users; }
            set { _authorized_users = value; }
        }

        public bool Published
        {
            get { return _published; }
            set { _published = value; }
        }

        [DataMember()]
        public string Category_name
        {
            get { return _category_name; }
            set { _category_name = value; }
        }

        [DataMember()]
        public string Content_type
        {
            get { return _content_type; }
            set { _content_type = value; }
        }

        public virtual string PoId
        {
            get { return _poId; }
            set { _poId = value; }
        }

        #endregion

        public DateTime DateNewLimit
        {
            get
            {
                // Recomputed on every read as the current local time minus 30 days, so the limit
                // moves with the clock and two reads can differ.
                return DateTime.Now.Subtract(new TimeSpan(30,0,0,0,0));
            }
        }

        public DocStatusEnum StatusObj
        {
            get
            {
                // Builds a fresh DocStatusEnum on each read. Its DbText comes from the enum, so an
                // undefined status yields the READY text.
                return new DocStatusEnum(_status);
            }
        }

        public DocModeEnum ModeObj
        {
            get
            {
                // Builds a fresh DocModeEnum on each read; an undefined mode gets the confirmed
                // text.
                return new DocModeEnum(_mode);
            }
        }

        public override bool Equals(object obj)
        {
            // Documents are equal when their Ids match, whatever their versions, names or content.
            // Null and non-Document objects give false.
            bool result = false;

            if (obj is Document) 
            { 
                result = ((Document)obj).Id == _id; 
            }

            return result;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Matches Equals by hashing only Id. Changing Id while the document is a hash set
            // member or dictionary key makes it unfindable.
            return Id.GetHashCode();
        }

        public override bool Compare(BaseEntity match)
        {
            // Delegates to Equals, so Compare also matches on Id only.
            return this.Equals(match);
        }

        /// <summary>
        /// These auto-properties have no DataMember, so they stay out of data-contract
        /// serialization.
        /// </summary>
        public bool TrainingNeed { get; set; }
        public bool TrainingOk { get; set; }

        public string Area { get; set; }
        public string Code { get; set; }
    }
}
