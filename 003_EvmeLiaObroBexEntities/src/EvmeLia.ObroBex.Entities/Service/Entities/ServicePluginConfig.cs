using System;
using System.Collections.Generic;
using System.Xml;
using System.Configuration;

namespace Evmelia.ObroBex.Entities.Service
{
    /// <summary>
    /// Classe che rappresenta la configurazione di un plugin, come è definita sul config del servizio
    /// </summary>
    public class ServicePluginConfig
    {
        private string _name;
        private string _type;
        private XmlNode _xmlConfig;

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="name">Nome Plugin</param>
        /// <param name="type">Assembly del plugin</param>
        /// <param name="xmlConfig">Nodo xml di configurazione</param>
        public ServicePluginConfig(string name, string type, XmlNode xmlConfig)
        {
            // Values are kept as given, with no validation; null is accepted for all three.
            _name = name;
            _type = type;
            _xmlConfig = xmlConfig;
        }

        /// <summary>
        /// Nome del plugin
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Assembly del plugin
        /// </summary>
        public string Type
        {
            get { return _type; }
        }

        /// <summary>
        /// Nodo xml di configurazione
        /// </summary>
        public XmlNode XmlConfig
        {
            get { return _xmlConfig; }
        }
    }

    /// <summary>
    /// Handler custom per leggere la sezione di configurazione dei plugin.
    /// </summary>
    public class ServicePluginsSectionHandler : IConfigurationSectionHandler
    {
        /// <summary>
        /// Metodo dell'interfaccia IConfigurationSectionHandler, che restituisce l'elenco delle configurazioni dei plugin
        /// </summary>
        /// <returns>Elenco delle configurazioni dei plugin</returns>
        public Object Create(Object parent, Object configContext, XmlNode section)
        {
            // Always returned, empty when the section has no plugin entries, never null.
            List<ServicePluginConfig> retValue = new List<ServicePluginConfig>();
            
            //recupero tutti i child di plugins
            
            foreach (XmlNode configuration in section.ChildNodes)
            {
                string name = string.Empty;
                string type = string.Empty;
                ServicePluginConfig currentPluginConfiguration = null;

                // Two element forms are accepted: ServicePlugin with name and type, or add with
                // key and value as in appSettings. Any other child, including comment and
                // whitespace nodes, is skipped.
                if (configuration.Name == "ServicePlugin")
                {
                    // A missing attribute makes the indexer return null, so Value throws and
                    // loading the configuration fails.
                    name = configuration.Attributes["name"].Value;
                    type = configuration.Attributes["type"].Value;
                }
                else if(configuration.Name == "add")
                {
                    name = configuration.Attributes["key"].Value;
                    type = configuration.Attributes["value"].Value;
                }
                else
                {
                    continue;
                }

                // The whole element is kept so a plugin can read extra attributes or children.
                // Duplicate names are all kept, in config order.
                currentPluginConfiguration = new ServicePluginConfig(name, type, configuration);
                retValue.Add(currentPluginConfiguration);
            }

            // parent is not merged in, so each section yields only its own entries.
            return retValue;
        }
    }
}
