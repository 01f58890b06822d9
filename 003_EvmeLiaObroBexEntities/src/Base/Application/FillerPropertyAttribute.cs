/*
 * Marks a property with the database column that fills it, plus optional converter class and
 * method names and an enum flag. The attribute only stores these values; the code that fills views
 * and entities reads them.
 */
using System;
using System.Data.Common;

namespace Evmelia.ObroBex.Entities.Base.Application
{
    /// <summary>
    /// attributo custom che utilizzo x popolare le view e le entita'
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FillerPropertyAttribute : System.Attribute
    {
        /// <summary>
        /// Signature of a converter from a raw database value to an object; DelegateDbToEnum holds
        /// one, and since no constructor sets it, it is null until assigned.
        /// </summary>
        public delegate object DbToEnum(object value);

        /// <summary>
        /// Same as the four-argument form with isEnum fixed to false.
        /// </summary>
        public FillerPropertyAttribute(string columnDbName,string classConverter, string method)
        {
            _columnDbName = columnDbName;
            _classConverter = classConverter;
            _methodConverter = method;
            _isEnum = false;
        }

        public FillerPropertyAttribute(string columnDbName, string classConverter, string method, bool isEnum)
        {
            _columnDbName = columnDbName;
            _classConverter = classConverter;
            _methodConverter = method;
            _isEnum = isEnum;
        }

        /// <summary>
        /// Column-only form: the converter names stay null and IsEnumClass stays false.
        /// </summary>
        public FillerPropertyAttribute(string columnDbName)
        {
            _columnDbName = columnDbName;
        }

        #region proprieta'
        //se property'e' un enum
        private bool _isEnum = false;
        public bool IsEnumClass
        {
            get { return _isEnum; }
            set { _isEnum = value; }
        }

        private string _classConverter;
        public string ClassConverter
        {
            get { return _classConverter; }
            set { _classConverter = value; }
        }
        private string _methodConverter;
        public string MethodConverter
        {
            get { return _methodConverter; }
            set { _methodConverter = value; }
        }

        private string _columnDbName;
        public string ColumnDbName
        {
            get { return _columnDbName; }
            set { _columnDbName = value; }
        }

        private DbToEnum _delegateDbToEnum;
        public DbToEnum DelegateDbToEnum
        {
            get { return _delegateDbToEnum; }
            set { _delegateDbToEnum = value; }
        }

        #endregion   
    }
}
