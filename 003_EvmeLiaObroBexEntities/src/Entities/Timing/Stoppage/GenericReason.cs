/*
 * Represents a node in a tree of reasons, each with a code, a description, an enabled flag, a
 * parent link and an optional list of children. Adding children sets their parent to this node.
 * Removing the last child sets the list back to null, so a leaf has ChildReasons equal to null
 * rather than an empty list. The copy constructor takes only the code, description and enabled
 * flag, so a copy starts detached, with no parent and no children.
 */
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.Common;

namespace Evmelia.ObroBex.Entities.Timing.Stoppage
{
	/// <summary>
	/// Summary description for GenericReason.
	/// </summary>
	public class GenericReason: BaseEntity
	{		
		string _reasonCode;
        string _reasonDescription;

        GenericReason _parent;

        EntityCollection<GenericReason> _childReasons;

        bool _enabled;

        #region Public properties

        public GenericReason Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        public string ReasonCode
        {
            get { return _reasonCode; }
            set { _reasonCode = value; }
        }

        public string ReasonDescription
        {
            get { return _reasonDescription; }
            set { _reasonDescription = value; }
        }

        public EntityCollection<GenericReason> ChildReasons
        {
            get { return _childReasons; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        #endregion

        #region Public method

        /// <summary>
        /// Adopts the given collection itself as the child list and replaces any earlier list.
        /// Children in the replaced list keep their parent link to this node.
        /// </summary>
        public void AddChilds(EntityCollection<GenericReason> childs)
        {
            foreach (GenericReason gr in childs)
            {
                gr._parent = this;
            }

            _childReasons = childs;
        }

        public void AddChild(GenericReason r)
        {
            // The list is created on first use, because a leaf holds null.
            if (_childReasons == null)
                _childReasons = new EntityCollection<GenericReason>();

            r._parent = this;
            _childReasons.Add(r);
        }

        public void RemoveChilds()
        {
            if (_childReasons != null)
                _childReasons.Clear();
            // Set to null after Clear, so that having no children always reads as null.
            _childReasons = null;
        }

        public void RemoveChild(GenericReason r)
        {
            if (_childReasons != null)
            {
                _childReasons.Remove(r);
                
                // When the removal empties the list, the list is dropped to keep the null-for-leaf
                // rule. Removing from a null list does nothing.
                if (_childReasons.Count == 0)
                {
                    _childReasons.Clear();
                    _childReasons = null;
                }
            }
        }
        #endregion

        #region Constructors

        /// <summary>
		/// Initializes a new instance of the GenericReason class. 
		/// </summary>
		public GenericReason()
        {}

        public GenericReason(GenericReason r)
        {
            _reasonCode = r.ReasonCode;
            _reasonDescription = r.ReasonDescription;
            _enabled = r.Enabled;

            // The parent is cleared, and ChildReasons stays null, so the copy is a new root with
            // no children.
            _parent = null;
        }
        #endregion
	}
}
