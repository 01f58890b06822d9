/*
 * Models a folder tree: each folder has an Id, a name, an optional parent given both as an Id and
 * as an object, and a list of children. The class keeps no link between these, so whoever builds
 * the tree must set Parent, ParentId and Childs consistently.
 */
using System;
using Evmelia.ObroBex.Entities.Tracking;
using System.Collections.Generic;

namespace Evmelia.ObroBex.Entities.Tracking.Tags
{
    /// <summary>
    /// Tag folder
    /// </summary>
    public class TagFolder : BaseEntity
    {
        private string _name;
        private Guid _id;
        private Guid? _parentId;
        private TagFolder _parent;
        private IList<TagFolder> _childs;

        /// <summary>
        /// Folder name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Folder Id
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Parent folder id
        /// </summary>
        public Guid? ParentId
        {
            get { return _parentId; }
            set { _parentId = value; }
        }
        /// <summary>
        /// Parent folder
        /// </summary>
        public TagFolder Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        /// <summary>
        /// Child list
        /// </summary>
        public IList<TagFolder> Childs
        {
            get { return _childs; }
            set { _childs = value; }
        }

        public TagFolder()
        {
            // Every new folder starts with an empty child list; assigning Childs replaces it.
            _childs = new List<TagFolder>();
        }
    }

}
