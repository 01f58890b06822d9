using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Evmelia.TalriVan.Entities.Base.Application
{
    /// <summary>
    /// Per-entity formatting hook. Setting EntityCollection.Formatter assigns one instance of it to
    /// every item the collection holds at that moment.
    /// </summary>
    public delegate string FormatProc(string value);
    /// <summary>
    /// Predicate behind BaseEntity.DefaultStaticFilter. EntityCollection.Add skips any entity for
    /// which it returns false.
    /// </summary>
    public delegate bool FilterProc(BaseEntity entity);

    /// <summary>
    /// Base class of all business entities. Every business object created for a given 
    /// application must be eredited from this class.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://schemas.evmelia.example/BaseEntity/")]
    public abstract class BaseEntity
    {
        #region Enums

        /// <summary>
        /// This enum represent the state of a given entity, the actian and the possible
        /// transition are narrowly defined.
        /// </summary>
        public enum EntityStateType
        {
            /// <summary>
            /// The base state of an entity.
            /// </summary>
            Unchanged = 0,
            /// <summary>
            /// An entity that has been added by the user.
            /// </summary>
            Added,
            /// <summary>
            /// An entity that has been changed by the user from its base state.
            /// </summary>
            Changed,
            /// <summary>
            /// An entity that has been deleted but not necessarly persist.
            /// </summary>
            Deleted
        }

        #endregion Enums

        /// <summary>
        /// Provide a general static filter for default value
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public static FilterProc DefaultStaticFilter = null;
        /// <summary>
        /// Provide a general formatter for default value
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        public FormatProc Formatter = null;

        #region Private Members

        /// <summary>
        /// New entities start Unchanged. SetStatus keeps Added when asked for Changed or Unchanged,
        /// and keeps Deleted when asked for Added, Changed or Unchanged. Every other request,
        /// including Added to Deleted, takes newState as given. Assigning EntityStatus directly
        /// applies none of these rules.
        /// </summary>
        private BaseEntity.EntityStateType _entityStatus = BaseEntity.EntityStateType.Unchanged;

        #endregion Private Members

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public BaseEntity()
        { }

        #endregion Constructor

        #region Public / Protected Methods

        /// <summary>
        /// Change the status of the entity according to its possible transition flow.
        /// </summary>
        /// <param name="newState">The new state that the user wants to assume.</param>
        protected void SetStatus(EntityStateType newState)
        {
            // this to avoid modify a new entity
            if (EntityStatus == EntityStateType.Added && newState == EntityStateType.Changed)
                EntityStatus = EntityStateType.Added;
            // this to avoid modify a new entity
            else if (EntityStatus == EntityStateType.Added && newState == EntityStateType.Unchanged)
                EntityStatus = EntityStateType.Added;

            else if (EntityStatus == EntityStateType.Unchanged && newState == EntityStateType.Deleted)
                EntityStatus = EntityStateType.Deleted;
            else if (EntityStatus == EntityStateType.Unchanged && newState == EntityStateType.Changed)
                EntityStatus = EntityStateType.Changed;
            else if (EntityStatus == EntityStateType.Changed && newState == EntityStateType.Deleted)
                EntityStatus = EntityStateType.Deleted;

            else if (EntityStatus == EntityStateType.Deleted && newState == EntityStateType.Added)
                EntityStatus = EntityStateType.Deleted;
            else if (EntityStatus == EntityStateType.Deleted && newState == EntityStateType.Changed)
                EntityStatus = EntityStateType.Deleted;
            else if (EntityStatus == EntityStateType.Deleted && newState == EntityStateType.Unchanged)
                EntityStatus = EntityStateType.Deleted;
            else
                EntityStatus = newState;
        }

        #endregion Public / Protected Methods

        #region VIRTUAL

        /// <summary>
        /// This method return the status of the entity.
        /// </summary>
        /// <returns>
        /// An element of the enum EntityStateType that declare the possible entity
        /// state.
        /// </returns>
        public BaseEntity.EntityStateType EntityStatus
        {
            get { return _entityStatus; }
            // Plain assignment with no transition check. Use SetStatus where the transition rules
            // must hold.
            set { _entityStatus = value; }
        }

        /// <summary>
        /// Required by Find method to make a comparison among two objects
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public virtual bool Compare(BaseEntity match)
        {
            // The default never matches, so EntityCollection.Find returns null unless the entity
            // overrides this.
            return false;
        }

        /// <summary>
        /// Required by sort method
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public virtual int Greater(BaseEntity match)
        {
            // The default 0 means no item ranks above another. EntityCollection.Sort then inserts
            // every item at the front, so [a, b, c] comes back as [c, b, a].
            return 0;
        }

        /// <summary>
        /// Required by clone method
        /// </summary>
        /// <returns></returns>
        public virtual BaseEntity CreateClone()
        {
            // Returns null unless overridden. The EntityCollection copy constructor adds whatever
            // this returns.
            return null;
        }

        /// <summary>
        /// This method, that should be overriden by the referred business entity, return
        /// a value that signals if an entity can be considered valid.
        /// </summary>
        /// <returns>
        /// True if the business entity can be considered valid.
        /// </returns>
        public virtual bool Validate()
        {
            // An entity type without an override is always valid.
            return true;
        }

        #endregion VIRTUAL

        public bool IsValid
        {
            get {
                // Any exception thrown by Validate counts as invalid, so reading IsValid never
                // throws from Validate.
                try
                {
                    return Validate();
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
