/*
 * Attribute carrying the text BaseEnum stores for an enum member; BaseEnum uses it only when the
 * member also has a LocalText attribute.
 */
using System;

namespace Evmelia.ObroBex.Entities.Base.Application
{
    /// <summary>
    /// stringa memorizzata nel dbase
    /// </summary>
    public class DbTextAttribute : System.Attribute
    {
        private string _dbText = string.Empty;

        public DbTextAttribute(string dbText)
        {
            _dbText = dbText;
        }

        public string DbText
        {
            get { return _dbText; }
        }
    }
}
