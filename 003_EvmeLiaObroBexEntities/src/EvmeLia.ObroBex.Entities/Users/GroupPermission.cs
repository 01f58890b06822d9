/*
 * Pairs a Functionality with an integer operation mask and the Guid of the group that holds it.
 * The constructors chain to the three-argument form: the Group overload passes group.IdGroup and
 * the two-argument overload passes Guid.Empty. Identity is FunctionalArea plus IdGroup, so
 * Operation does not affect equality or hashing.
 */
using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Users
{
    [DataContract(Namespace = "http://schemas.evmelia.it/GroupPermission/")]
    public class GroupPermission : BaseEntity
    {
        #region Private Attribs
        private Functionality _functionality;
        private int _operation;
        private Guid _idGroup;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves Functionality null, so Equals and GetHashCode throw until it is assigned.
        /// </summary>
        public GroupPermission()//Necessario per il servizio
        { 
        }

        public GroupPermission(Functionality functionality, int operation) : this(functionality, operation, Guid.Empty) { }

        /// <summary>
        /// Keeps only the group's IdGroup, and a null group throws.
        /// </summary>
        public GroupPermission(Functionality functionality, int operation, Group group) : this(functionality, operation, group.IdGroup) { }

        public GroupPermission(Functionality functionality, int operation, Guid idGroup)
        {
            _functionality = functionality;
            _operation = operation;
            _idGroup = idGroup;
        }

        public GroupPermission(GroupPermission copy)
        {
            // The copy gets its own Functionality through that type's copy constructor, so
            // assigning to the copy's Functionality members does not reach the source. A null
            // copy.Functionality throws.
            _functionality = new Functionality(copy.Functionality);
            _operation = copy.Operation;
            _idGroup = copy.IdGroup;
        }
        #endregion

        #region Data Members
        [DataMember]
        public Functionality Functionality
        {
            get { return _functionality; }
            set { _functionality = value; }
        }

        [DataMember]
        public int Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }

        [DataMember]
        public Guid IdGroup
        {
            get { return _idGroup; }
            set { _idGroup = value; }
        }
        #endregion

        public override int GetHashCode()
        {
            // Hashes a string made of the numeric area followed by the group Guid's text, so
            // permissions that are Equal produce the same string and therefore the same hash.
            return (((int)this.Functionality.FunctionalArea).ToString() + _idGroup.ToString()).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            Boolean returnValue = false;
            if (obj != null && obj is GroupPermission)
            {
                GroupPermission o = (GroupPermission)obj;
                // Both sides need a non-null Functionality; the comparison requires the same area
                // and the same group.
                returnValue = (o.Functionality.FunctionalArea == this.Functionality.FunctionalArea && o.IdGroup == _idGroup);
            }

            return returnValue;
        }
    }
}
