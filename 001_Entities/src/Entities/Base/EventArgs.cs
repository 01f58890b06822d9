using System;

namespace Evmelia.TalriVan.Entities.Base.Application
{
    #region Events

    /// <summary>
    /// Single-entity event. The args carry Cancel, which a handler sets to signal back to the
    /// raiser.
    /// </summary>
    public delegate void EntityEventHandler<T>(object sender, EntityEventArgs<T> entity) where T : Application.BaseEntity;
    /// <summary>
    /// Read-only single value, with no Cancel flag, unlike BaseEventArgs.
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        private readonly T _value;
        public EventArgs(T value)
        {
            _value = value;
        }
        public T Value { get { return _value; } }
    }
    #endregion Events

    /// <summary>
    /// Specific EventArgss added to svp the special behavoiur required from the ui
    /// </summary>
    public abstract class BaseEventArgs : EventArgs
    {
        /// <summary>
        /// Starts false. Every handler of a multicast event receives the same args instance, so a
        /// later handler can overwrite what an earlier one set.
        /// </summary>
        private bool _cancel = false;

        /// <summary>
        /// Protected, so only derived args types can be created.
        /// </summary>
        protected  BaseEventArgs ()
        { }

        public bool Cancel
        {
            get { return _cancel; }
            set { _cancel = value; } 
        }
    }

    /// <summary>
    /// This event args is required to support the cancel operation requested by some sub system
    /// sucah as the ui.
    /// </summary>
    public class EntityEventArgs<T> : BaseEventArgs where T : Application.BaseEntity
    {
        private T _entity;

        /// <summary>
        /// Provide a referral to an entity object.
        /// </summary>
        public T Entity
        {
            get { return _entity; }
            // A handler can swap the entity. The raiser sees the change only if it reads Entity
            // back after raising.
            set { _entity = value; }
        }

        /// <summary>
        /// A default constructor, here should be specified the entity.
        /// </summary>
        /// <param name="entity">The target entity.</param>
        public EntityEventArgs(T entity)
        {
            _entity = entity;
        }
    }

    /// <summary>
    /// This event args is required to support the cancel operation requested by some sub system
    /// sucah as the ui.
    /// </summary>
    public class EntityCollectionEventArgs<T> : BaseEventArgs where T : BaseEntity
    {
        private EntityCollection<T> _entity;

        /// <summary>
        /// Provide a referral to an entity object.
        /// </summary>
        public EntityCollection<T> Entity
        {
            get { return _entity; }
            // A handler can swap the collection. The raiser sees the change only if it reads
            // Entity back after raising.
            set { _entity = value; }
        }

        /// <summary>
        /// A default constructor, here should be specified the entity.
        /// </summary>
        /// <param name="entity">The target entity.</param>
        public EntityCollectionEventArgs(EntityCollection<T> entity)
        {
            _entity = entity;
        }
    }


    /// <summary>
    /// This event args is required to support the cancel operation requested by some sub system
    /// sucah as the ui.
    /// </summary>
    public class BoolEventArgs : BaseEventArgs
    {
        private bool _entity;

        /// <summary>
        /// Provide a referral to an entity object.
        /// </summary>
        public bool Entity
        {
            get { return _entity; }
            // Holds the yes/no value, which handlers can overwrite.
            set { _entity = value; }
        }

        /// <summary>
        /// A default constructor, here should be specified the entity.
        /// </summary>
        /// <param name="e">The target entity.</param>
        public BoolEventArgs(bool e)
        {
            _entity = e;
        }
    }


    /// <summary>
    /// This event args is required to support the cancel operation requested by some sub system
    /// sucah as the ui.
    /// </summary>
    public class StringEventArgs : BaseEventArgs
    {
        private string _entity;

        /// <summary>
        /// Provide a referral to an entity object.
        /// </summary>
        public string Entity
        {
            get { return _entity; }
            // Holds the string value, which handlers can overwrite.
            set { _entity = value; }
        }

        /// <summary>
        /// A default constructor, here should be specified the entity.
        /// </summary>
        /// <param name="e">The target entity.</param>
        public StringEventArgs(string e)
        {
            _entity = e;
        }
    }
}
