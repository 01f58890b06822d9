namespace Evmelia.ObroBex.Entities.Tracking.Tags
{
    /// <summary>
    /// Tag entity with original content need for  signal 
    /// </summary>
    public class TagEntityReplace
    {
        /// <summary>
        /// Pairs a tag with its original signal string. Nothing keeps them consistent, and the
        /// default constructor leaves both null.
        /// </summary>
        private TagEntity _tag;
        private string _tagReplace;

        /// <summary>
        /// Tag entity
        /// </summary>
        public TagEntity Tag
        {
            set { _tag = value; }
            get { return _tag; }
        }
        /// <summary>
        /// Original signal tag
        /// </summary>
        public string TagReplace
        {
            set { _tagReplace = value; }
            get { return _tagReplace; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public TagEntityReplace() { }
        /// <summary>
        /// Contructor
        /// </summary>
        public TagEntityReplace(TagEntity tagentity, string tagreplace)
        {
            _tag = tagentity;
            _tagReplace = tagreplace;
        }
        
    }
}
