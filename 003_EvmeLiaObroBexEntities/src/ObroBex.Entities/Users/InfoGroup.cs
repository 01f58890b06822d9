/*
 * Extends Group with an entity name and an Operations value. The name-based constructor implicitly
 * runs the parameterless Group constructor, so it gets a new IdGroup. The Group and InfoGroup copy
 * constructors keep the IdGroup of their source.
 */
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Users
{	
	[DataContract(Namespace = "http://schemas.evmelia.it/InfoGroup/")]
    public class InfoGroup : Group
    {
        private string _entityName = string.Empty;

        public string EntityName
        {
            get { return _entityName; }
            set { _entityName = value; }
        }

        private Operations _operations;

        public Operations Operations
        {
            get { return _operations; }
            set { _operations = value; }
        }

        public InfoGroup(string name, string nameEntity, Operations operations)
        {
            GroupName = name;
            _entityName = nameEntity;
            _operations = operations;
        }

        public InfoGroup() : this("NO GROUP", string.Empty, Operations.None) { }
        /// <summary>
        /// Copies only the Group part: EntityName stays empty and Operations keeps its type's
        /// default.
        /// </summary>
        public InfoGroup(Group grp) : base(grp) { }
        public InfoGroup(InfoGroup grp) : base(grp)
        {
            this._entityName = grp.EntityName;
            this._operations = grp.Operations;
        }
    }
}
