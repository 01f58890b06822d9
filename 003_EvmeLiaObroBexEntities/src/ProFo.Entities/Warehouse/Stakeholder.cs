/*
 * Holds a business counterpart's contact data, identified solely by the Customer string: Compare,
 * Equals, GetHashCode and ToString all use it and ignore the type and contact fields.
 */
using System;
using Evmelia.ObroBex.Entities;

namespace Evmelia.ObroBex.Entities.Warehouse
{
    /// <summary>
    /// La ragione sociale
    /// </summary>
    public class Stakeholder : BaseEntity
    {
        string _customer;
        /// <summary>
        /// A single character; nothing here restricts it to particular values.
        /// </summary>
        char _type;
        string _description;
        string _address;
        string _tel;
        string _fax;
        string _email;

        /// <summary>
        /// Common identifier
        /// </summary>
        public String Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        /// <summary>
        /// Customer type: "S" = Supplier, "C" = Customer
        /// </summary>
        public char Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Address
        /// </summary>
        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }
        /// <summary>
        /// Telephone number
        /// </summary>
        public string Tel
        {
            get { return _tel; }
            set { _tel = value; }
        }
        /// <summary>
        /// Fax number
        /// </summary>
        public string Fax
        {
            get { return _fax; }
            set { _fax = value; }
        }
        /// <summary>
        /// Email address
        /// </summary>
        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public Stakeholder(String customer)
        {
            _customer = customer;
        }
        /// <summary>
        /// Leaves Customer null. It should be set before the object is hashed, since GetHashCode
        /// calls Customer.GetHashCode directly.
        /// </summary>
        public Stakeholder()
        {
        }
        public override string ToString()
        {
            // Returns the customer code as is, which is null for a default-constructed instance.
            return _customer;
        }

        #region Overrides
        public override bool Compare(BaseEntity match)
        {
            Stakeholder sc = (Stakeholder)match;
            // The == operator compares the strings by value and ordinally, so codes that differ
            // only in case are different stakeholders; a non-Stakeholder argument makes the cast
            // throw.
            return sc.Customer == this.Customer;
        }
        public override bool Equals(object obj)
        {
            // Checks the type first, so null or foreign objects give false instead of reaching the
            // cast in Compare.
            return (obj is Stakeholder) && this.Compare((Stakeholder)obj);
        }
        public override int GetHashCode()
        {
            return this.Customer.GetHashCode();
        }
        #endregion Overrides
    }
}
