/*
 * Holds a profile as a Guid, a description and a group name. All three are set by the single
 * constructor and can be changed through properties. The class defines no Equals or GetHashCode of
 * its own.
 */
using System;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Users
{
    [DataContract(Namespace = "http://schemas.evmelia.it/Profile/")]
    public class Profile : BaseEntity
    {
        private Guid _id;

        private string _description;

        private string _groupName = null;
        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        public Guid Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public Profile(Guid id, string description, string group)
        {
            _id = id;
            _description = description;
            _groupName = group;
        }
    }
}
