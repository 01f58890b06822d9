/*
 * Attribute, allowed on methods only, that carries one optional description string, left null
 * unless it is passed to the constructor or set as a named argument.
 */
using System;

namespace Evmelia.ObroBex.Entities.Application
{
    /// <summary>
    /// Attributi dei metodi dei provider
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class GProviderAttribute : Attribute
    {

        private string _description = null;

        public GProviderAttribute()
        {

        }

        public GProviderAttribute(string pDescription)
        {
            _description = pDescription;
        }

        /// <summary>
        /// getter settere description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

    }
}
