/*
 * Attribute, allowed on properties only, that attaches an optional description and an optional
 * property string to an entity property. Both stay null unless a constructor or a named argument
 * sets them.
 */
using System;

namespace Evmelia.ObroBex.Entities.Application
{
    /// <summary>
    /// Attributi delle proprietà delle Entities 
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class EntityAttribute : Attribute
    {

        private string _description = null;
        private string _property = null;

        public EntityAttribute()
        {

        }

        public EntityAttribute(string pDescription)
        {
            _description = pDescription;
        }

        /// <summary>
        /// Sets both strings at once; the one-argument form leaves Property null.
        /// </summary>
        public EntityAttribute(string pDescription, string property)
        {
            _description = pDescription;
            _property = property;
        }

        /// <summary>
        /// getter settere description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// getter settere property
        /// </summary>
        public string Property
        {
            get { return _property; }
            set { _property = value; }
        }

    }
}
