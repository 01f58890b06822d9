namespace Evmelia.ObroBex.Entities.Base
{
    /// <summary>
    /// Rappresenta l'accesso ad una connessione nel ProviderFactory
    /// </summary>
    public class ProviderAccess
    {
        /// <summary>
        /// Both names default to empty strings, never null unless assigned.
        /// </summary>
        private string _providerName = "";
        /// <summary>
        /// Nome univoco qs connessione
        /// </summary>
        public string ProviderName
        {
            get { return _providerName; }
            set { _providerName = value; }
        }

        private string _defaultAccessProvider = "";
        /// <summary>
        /// Provider di accesso fisico alla connessione
        /// </summary>
        public string DefaultAccessProvider
        {
            get { return _defaultAccessProvider; }
            set { _defaultAccessProvider = value; }
        }

        /// <summary>
        /// Costruttore dell'accesso al provider
        /// </summary>
        /// <param name="name"></param>
        /// <param name="defprov"></param>
        public ProviderAccess(string name, string defprov)
        {
            // Stored as given; no check is made for null or empty names.
            _providerName = name;
            _defaultAccessProvider = defprov;
        }
        
    }
}
