using System.Xml;

namespace Evmelia.ObroBex.Entities.Application
{
    /// <summary>
    /// Entity utilizzata per creare le licenze nel manager
    /// </summary>
    public class ManLicense : BaseEntity
    {
        #region priivate field
        /// <summary>
        /// String fields start empty, not null; the XML documents start null.
        /// </summary>
        private string _key = string.Empty;
        private string _keyModule = string.Empty;
        private string _pcName = string.Empty;
        private string _modules = string.Empty;
        private XmlDocument _plugin;
        private XmlDocument _formModuleLink = null;
        #endregion

        #region property
        /// <summary>
        /// Chiave per l'accesso al manager
        /// Calcolata in backoffice
        /// </summary>
        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// KeyModule while searching matching plugin
        /// </summary>
        public string KeyModule
        {
            // Write-only: there is no getter, so the value can be read only inside this class.
            set { _keyModule = value; }
        }
        /// <summary>
        /// Collezione dei plugin noti dall'anagrafica associati ai moduli abilitati
        /// </summary>

        public XmlDocument Plugin
        {
            get { return _plugin; }
            set { _plugin = value; }
        }

        /// <summary>
        /// Nome del computer dove è stato installato il login
        /// </summary>
        public string PcName
        {
            get { return _pcName; }
            set { _pcName = value; }
        }

        /// <summary>
        /// Moduli abilitati per il manager ( sono file assembly aggiuntivi )
        /// </summary>
        public string Modules
        {
            get { return _modules; }
            set { _modules = value; }
        }

        /// <summary>
        /// File Xml di collegamento da form e modulo
        /// </summary>        
        public XmlDocument FormModuleLink
        {
            // Read-only from outside; nothing in this class assigns it, so it returns null.
            get { return _formModuleLink; }
        }
        #endregion


        public ManLicense() { }

    }
}
