/*
 * Holds the placement of one tag on a page: its workcenter, page, caption, position and size. The
 * properties are plain get/set wrappers around private fields, with no validation or change
 * notification.
 */
using System;

namespace Evmelia.ObroBex.Entities.Tracking
{
    public class TagViewer : BaseEntity
    {

        #region Proprietà
        private Guid _id;
        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _wc;
        private string _page;
        public string Page
        {
            get { return _page; }
            set { _page = value; }
        }
        public string Workcenter
        {
            get { return _wc; }
            set { _wc = value; }
        }
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }
        public String TagName
        {
            get { return _tagName; }
            set { _tagName = value; }
        }
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; }
        }
        public int X
        {
            get { return _x; }
            set { _x = value; }
        }
        public int Y
        {
            get { return _y; }
            set { _y = value; }
        }
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// Position and size start at 0, TagName starts as null and Caption as an empty string. A
        /// viewer that has not been configured therefore has no area and no tag.
        /// </summary>
        private int _x = 0;
        private int _y = 0;
        private int _width = 0;
        private int _height = 0;
        private string _tagName = null;
        private string _caption = string.Empty;
        #endregion Proprietà

        #region Costruttori
        public TagViewer()
            : base()
        {
        }
        #endregion Costruttori
    }
}
