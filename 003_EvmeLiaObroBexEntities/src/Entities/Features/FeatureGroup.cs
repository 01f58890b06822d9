/*
 * Holds a named, switchable group of features bound to one EntityType, plus an optional XML layout
 * and the entity type's name as text. Three constructors build it: from explicit values, as a copy
 * of another group, or with defaults. Name, Description, Enabled and EntityTypeName are the data
 * contract members, so Layout and Entity are left out of data-contract serialization.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using System.Xml;
using System.Runtime.Serialization;

namespace Evmelia.ObroBex.Entities.Features
{
    /// <summary>
    /// Aggregazione di feature da assegnare ad un'entità (tipo).
    /// </summary>
    [DataContract(Namespace = "http://schemas.evmelia.it/FeatureGroup/")]
    public class FeatureGroup : BaseEntity
    {
        private String _name;
        private String _description;
        private bool _enabled;
        private EntityType _entity;
        private XmlDocument _layout;
        private string _nameEntityType;

        [DataMember]
        public string EntityTypeName
        {
            get { return _nameEntityType; }
            set { _nameEntityType = value; }
        }

        public XmlDocument Layout
        {
            get { return _layout; }
            set { _layout = value; }
        }

        public EntityType Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        [DataMember]
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [DataMember]
        public String Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [DataMember]
        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public FeatureGroup(String name, String description, bool enabled, EntityType entt)
        {
            _name = name;
            _description = description;
            _enabled = enabled;
            _entity = entt;
        }

        /// <summary>
        /// Copies the four values the first constructor takes; grp must not be null, since its
        /// properties are read directly.
        /// </summary>
        public FeatureGroup(FeatureGroup grp)
        {
            _name = grp.Name;
            _description = grp.Description;
            _enabled = grp.Enabled;
            _entity = grp.Entity;
        }

        /// <summary>
        /// The defaults give an enabled group with empty name and description and EntityType.None,
        /// so a new group is active unless it is switched off.
        /// </summary>
        public FeatureGroup()
        {
            _name = String.Empty;
            _description = String.Empty;
            _enabled = true;
            _entity = EntityType.None;
        }

        /// <summary>
        /// Returns the name, which is empty for a group built with the parameterless constructor.
        /// </summary>
        public override string ToString()
        {
            return _name;
        }
    }
}
