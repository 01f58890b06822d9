namespace Evmelia.TalriVan.Entities.Base
{
    /// <summary>
    /// Describes the managed provider used by a DAO
    /// in the repository framework.
    /// </summary>
    public class ProviderAccess
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Provider name</param>
        /// <param name="defprov">Default provider name</param>
        public ProviderAccess(string name, string defprov)
        {
            // Stored as given, with null accepted.
            _providerName = name;
            _defaultAccessProvider = defprov;
        }

        /// <summary>
        /// The empty-string initializers run before the constructor body, which always overwrites
        /// them.
        /// </summary>
        private string _providerName = "";
        /// <summary>
        /// Gets or sets the name used in the repository framework
        /// to identify a specific provider 
        /// <example>
        /// SQLSERVER for Microsoft SqlServer
        /// </example>
        /// </summary>
        public string ProviderName
        {
            get { return _providerName; }
            set { _providerName = value; }
        }

        private string _defaultAccessProvider = "";
        /// <summary>
        /// Gets or sets the fullname (assemblyname and classname)
        /// of the DataAccessObject.
        /// </summary>
        public string DefaultAccessProvider
        {
            get { return _defaultAccessProvider; }
            set { _defaultAccessProvider = value; }
        }
    }

}
