using System;
using System.Xml.Serialization;

using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;
using Evmelia.ObroBex.Entities.Warehouse;

namespace Evmelia.ObroBex.Entities.Warehouse.Entry
{
    /// <summary>
    /// A carrier is identified by its Name alone. Number and Vehicle play no part in equality or
    /// hashing.
    /// </summary>
    public class Carrier : BaseEntity
    {
        #region Variables

		private string _name;
		private string _number;
        private string _vehicle;

        #endregion
        #region Properties


        public string Name { get { return _name; } set { _name = value; } }
        public string Number { get { return _number; } set { _number = value; } }
        public string Vehicle { get { return _vehicle; } set { _vehicle = value; } }
        #endregion

        #region Constructors
        #endregion
        #region ToString implementation

		public override string ToString()
		{
            return _name;
		}

		#endregion

        #region Implementation of ICompare

        /// <summary>
        /// Compare the current instance of Carrier with an other object.
        /// </summary>
        /// <param name="match">Object with which the comparison is made. 
        /// </param>
        /// <returns>Boolean, true if "match" is equal to the current instance,
        /// false otherwise.
        /// </returns>
        ///
        public override bool Compare(BaseEntity match)
        {
            // Delegates to Equals, so Compare and Equals always agree.
            return Equals(match);
        }

        public override bool Equals(object obj)
        {
            bool rc = false;

            if (obj != null && obj is Carrier)
            {
                rc = ((Carrier)obj).Name == this.Name;
            }

            return rc;
        }

        /// <summary>
        /// Hashes the same field that Equals compares, so equal carriers always share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        #endregion

	}
}
