/*
 * Event argument types that pair one value with a Cancel flag a handler can set. The flag starts
 * false, and nothing in these types reads it, so the code that raises the event decides what a
 * true value does. Each subclass wraps one value in a settable Entity property, filled by its
 * constructor: an entity, an entity collection, a bool or a string.
 */
using System;
using Evmelia.ObroBex.Entities.Common.Admin;

namespace Evmelia.ObroBex.Entities.Application
{
    /// <summary>
    /// Classe base di una operazione con annullamento
    /// </summary>
    public abstract class BaseEventArgs : EventArgs
    {
        /// <summary>
        /// Protected, so instances come only through subclasses; the base holds the cancel flag and
        /// no value of its own.
        /// </summary>
        protected BaseEventArgs() 
        { }
        /// <summary>
        /// Se vero viene cancellata l'operazione
        /// </summary>
        private bool _cancel = false;
        /// <summary>
        /// getter setter di _cancel
        /// </summary>
        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; }
        }
    }

    /// <summary>
    /// T is bounded to BaseEntity, so plain values can't be carried here; BoolEventArgs and
    /// StringEventArgs cover the bool and string cases.
    /// </summary>
    public class EntityEventArgs<T> : BaseEventArgs where T : BaseEntity
    {
        private T _entity;
        public T Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public EntityEventArgs(T entity)
        {
            _entity = entity;
        }
    }

    /// <summary>
    /// The whole collection is exposed under the property name Entity, and the constructor stores
    /// the reference it is given, null included.
    /// </summary>
    public class EntityCollectionEventArgs<T> : BaseEventArgs where T : BaseEntity
    {
        private EntityCollection<T> _entity;
        public EntityCollection<T> Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public EntityCollectionEventArgs(EntityCollection<T> entity)
        {
            _entity = entity;
        }
    }

    public class BoolEventArgs : BaseEventArgs
    {
        private bool _entity;
        public bool Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public BoolEventArgs(bool e)
        {
            _entity = e;
        }
    }

    public class StringEventArgs : BaseEventArgs
    {
        private string _entity;
        public string Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        public StringEventArgs(string e)
        {
            _entity = e;
        }
    }
}
