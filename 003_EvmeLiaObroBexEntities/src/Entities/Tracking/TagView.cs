/*
 * Plain data holder linking a tag name to an identifier and a container ID.
 */
using System;

namespace Evmelia.ObroBex.Entities.Tracking
{
    public class TagView : BaseEntity
    {

        #region Properties
        private Guid _id;
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private String _tagName;
        public String TagName
        {
            get { return _tagName; }
            set { _tagName = value; }
        }
        private Guid _contId;
        /// <summary>
        /// Guid of the container the tag belongs to. It defaults to Guid.Empty until it is
        /// assigned.
        /// </summary>
        public Guid ContainerID
        {
            get { return _contId; }
            set { _contId = value; }
        }

        #endregion Properties

        #region Constructors

        public TagView()
            : base()
        { 
        }
        #endregion Constructors
    }
}
