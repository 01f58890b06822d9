/*
 * Reads, adds, updates and removes "add" entries under appSettings in a per-user file named
 * usr.config in the ApplicationData folder. Every call loads the file anew through
 * loadConfigDocument, so nothing is cached between calls. If the file is missing, an empty
 * skeleton is created first. WriteSetting and RemoveSetting save the whole document back to the
 * same path at once.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace Evmelia.ObroBex.Net.XMLWritter
{
    public class SharedConfigSettings
    {
        /// <summary>
        /// Private constructor: the class is used only through its static methods.
        /// </summary>
        private SharedConfigSettings()
        { }

        public static string ReadSetting(string key)
        {
            string value;
            XmlDocument xdoc = loadConfigDocument();
            XmlNode node = xdoc.SelectSingleNode("//appSettings");
            if (node == null)
                throw new InvalidOperationException("appSettings section not found in config file.");
            try
            {
                // The XPath starts with "//", so it searches the whole document, not just
                // appSettings, and takes the first match; key "Theme" gives //add[@key='Theme'].
                XmlElement element = (XmlElement)node.SelectSingleNode(string.Format("//add[@key='{0}']", key));
                if (element != null)
                {
                    value = element.GetAttribute("value");
                    return value;
                }
                else
                {
                    // A missing key returns an empty string, the same as a key stored with an
                    // empty value.
                    value = "";
                    return value;
                }
            }
            catch
            {
                throw;
            }
        }

        public static void WriteSetting(string key, string value)
        {
            XmlDocument xdoc = loadConfigDocument();
            XmlNode node = xdoc.SelectSingleNode("//appSettings");

            if (node == null)
                throw new InvalidOperationException("appSettings section not found in config file.");
            try
            {
                XmlElement element =
                  (XmlElement)node.SelectSingleNode(string.Format("//add[@key='{0}']", key));
                // Updates the value of an existing entry; otherwise appends a new add element with
                // both attributes to appSettings.
                if (element != null)
                {
                    element.SetAttribute("value", value);
                }
                else
                {
                    element = xdoc.CreateElement("add");
                    element.SetAttribute("key", key);
                    element.SetAttribute("value", value);
                    node.AppendChild(element);
                }
                // Saved to the path loadConfigDocument read from, so the change is on disk when
                // the call returns.
                xdoc.Save(getAtfConfigFilePath());
            }
            catch
            {
                throw;
            }
        }

        public static void RemoveSetting(string key)
        {
            XmlDocument doc = loadConfigDocument();
            XmlNode node = doc.SelectSingleNode("//appSettings");

            try
            {
                if (node == null)
                    throw new InvalidOperationException("appSettings section not found in config file.");
                // When no entry matches, the null passed to RemoveChild raises the
                // NullReferenceException that the catch below turns into a "does not exist"
                // message.
                node.RemoveChild(node.SelectSingleNode(string.Format("//add[@key='{0}']", key)));
                doc.Save(getAtfConfigFilePath());
            }
            catch (NullReferenceException e)
            {
                throw new Exception(string.Format("The key {0} does not exist.", key), e);
            }
        }

        private static XmlDocument loadConfigDocument()
        {
            XmlDocument doc = null;
            try
            {
                doc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities named in the
                // file.
                doc.XmlResolver = null;
                doc.Load(getAtfConfigFilePath());
                return doc;
            }
            catch (FileNotFoundException e)
            {
                // Only FileNotFoundException leads to creating the file; a missing folder or
                // unreadable XML still propagates.
                CreateXmlFile();
                doc.Load(getAtfConfigFilePath());
                return doc;
            }
        }

        /// <summary>
        /// The skeleton holds a declaration and a configuration root with empty configSections and
        /// appSettings, so the //appSettings lookups in the public methods find a node.
        /// </summary>
        private static void CreateXmlFile()
        {
            XmlDocument doc = new XmlDocument();

            XmlDeclaration xmldecl = doc.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
            doc.AppendChild(xmldecl);

            XmlElement elXmlConfigurationNode = doc.CreateElement("configuration");
            doc.AppendChild(elXmlConfigurationNode);

            XmlElement elXmlConfigSectionsNode = doc.CreateElement("configSections");
            elXmlConfigurationNode.AppendChild(elXmlConfigSectionsNode);

            XmlElement elXmlAppSettingsNode = doc.CreateElement("appSettings");
            elXmlConfigurationNode.AppendChild(elXmlAppSettingsNode);

            doc.Save(getAtfConfigFilePath());
        }

        private static string getAtfConfigFilePath()
        {
            // The file sits directly in the roaming ApplicationData folder of the current user.
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "usr.config");
        }
    }
}
