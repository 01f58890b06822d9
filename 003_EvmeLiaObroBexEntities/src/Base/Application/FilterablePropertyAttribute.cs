/*
 * Marks a property as usable in a user-built where clause, storing its database column, whether it
 * is filterable and the comparison operator. WhereOperatorString converts the operator to its
 * database text through WhereOperatorEnum on every read.
 */
using System;
using Evmelia.ObroBex.Entities.Base.ApplicationEnums;

namespace Evmelia.ObroBex.Entities.Base.Application
{
    /// <summary>
    /// attributo custom che utilizzo x implementare la filtrabilita' delle properties
    /// per implementare il where user friendly 
    /// </summary>
    /// <remarks>
    /// può essere  impostato sulla base del ColumnName e dell'oggetto Item 
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property)]
    public class FilterablePropertyAttribute : System.Attribute 
    {

        /// <summary>
        /// Leaves ColumnDbName null, PropertyFilterable true from its initializer, and
        /// WhereOperator at the enum's default value 0.
        /// </summary>
        public FilterablePropertyAttribute()
            : base()
        {
        }

        /// <summary>
        /// Does not set the operator, so it stays at the default value 0 rather than Equals.
        /// </summary>
        public FilterablePropertyAttribute(bool isFilterable, string columnDbName)
        {
            _columnDbName = columnDbName;
            _propertyFilterable = isFilterable;
        }

        public FilterablePropertyAttribute(string columnDbName, WhereOperator whereOperator)
        {
            _columnDbName = columnDbName;
            this._propertyFilterable = true;
            this._whereOperator = whereOperator;
        }

        //Default Operator: Equals
        public FilterablePropertyAttribute(string columnDbName)
        {
            _columnDbName = columnDbName;
            this._propertyFilterable = true;
            this._whereOperator = WhereOperator.Equals;
        }

        #region proprieta'

        private WhereOperator _whereOperator;
        public WhereOperator WhereOperator
        {
            get { return _whereOperator; }
            set { _whereOperator = value; }
        }
        public string WhereOperatorString
        {
            // Computed on each read, so it reflects the latest WhereOperator assignment.
            get { return WhereOperatorEnum.WhereOperatorEnumToDb(this.WhereOperator); }
        }

        private string _columnDbName;
        public string ColumnDbName
        {
            get { return _columnDbName; }
            set { _columnDbName = value; }
        }

        private bool _propertyFilterable = true;
        public bool PropertyFilterable
        {
            get { return _propertyFilterable; }
            set { _propertyFilterable = value; }
        }

        #endregion        
    }
}
