/*
 * Groups a list of tags under a workcenter, together with the placement data of a visual control:
 * page, position, size, control name and a free-form properties string. It only stores these
 * values and has no behavior of its own.
 */
namespace Evmelia.ObroBex.Entities.Tracking
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Container di tag, sfruttato nell'applicazione Supervision e Container
    /// </summary>
    public class TagContainer : BaseEntity
    {
        /// <summary>
        /// Not assigned by the constructor, so it stays Guid.Empty until a caller sets it.
        /// </summary>
        private Guid _id;
        private short _page;

        private string _description = string.Empty;
        private string _wc;
        /// <summary>
        /// Starts as an empty collection, so Tags is not null on a new instance; the Tags setter
        /// replaces the whole list and accepts null.
        /// </summary>
        IList<TagEntity> _tags = new System.Collections.ObjectModel.Collection<TagEntity>();

        private int _top = 0;
        private int _left = 0;
        /// <summary>
        /// A new container defaults to a 20 by 20 size at position 0,0.
        /// </summary>
        private int _width = 20;
        private int _height = 20;

        private string _controlName;
        private string _properties;

        public string Properties
        {
            get { return _properties; }
            set { _properties = value; }
        }
        
        public string ControlName
        {
            get { return _controlName; }
            set { _controlName = value; }
        }

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        public int Top
        {
            get { return _top; }
            set { _top = value; }
        }

        public int Left
        {
            get { return _left; }
            set { _left = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public short Page
        {
            get { return _page; }
            set { _page = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string Workcenter
        {
            get { return _wc; }
            set { _wc = value; }
        }


        public IList<TagEntity> Tags
        {
            get { return _tags; }
            set { _tags = value; }
        }

        public TagContainer() { }
    }
}
