/*
 * Converts between an n×2 string array of plugin ids and assembly qualified names and an XML
 * document shaped as Plugins/Plugin[@id]/AssemblyQualifyName. XdocPlugin builds the document from
 * the array, PluginList turns a document back into an array, and GetPlugin finds a single name by
 * id. The three methods share the tag constants, so a document built by one can be read by the
 * others. InfoDll is a plain holder for a display name, a qualified name and an Assembly; none of
 * these methods use it.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;

namespace Evmelia.ObroBex.XmlUtility
{
    /// <summary>
    /// Property holder with no checks; Asm stays null until it is set.
    /// </summary>
    public class InfoDll{
        private string _name;
        private string _asqn;
        private Assembly _asm;

        public System.Reflection.Assembly Asm{ 
            get{return _asm;} 
            set{_asm=value;}
        }
        
        public string Name{ 
            get{return _name;} 
            set{_name=value;}
        }

        public string AssemblyQualifyName
        {
            get { return _asqn; }
            set { _asqn = value; }
        }

        public InfoDll()
        {
             
        }

        /// <summary>
        /// Leaves Asm null; the caller loads and assigns the assembly.
        /// </summary>
        public InfoDll(string displayName, string assemblyQualifiedName)
        {
            _name = displayName;
            _asqn = assemblyQualifiedName;
        }
    }

    public static class XmlPlugin
    {
        /// <summary>
        /// The XML shape is shared by all three methods; changing a name here changes both writing
        /// and reading.
        /// </summary>
        private const string XML_ROOT_NODE = "Plugins";
        private const string XML_PLUGIN = "Plugin";
        private const string XML_PLUGIN_ID = "id";
        private const string XML_ASSEMBLY_QUALIFY_NAME = "AssemblyQualifyName";

        /// <summary>
        /// Returns null for a null array or one with zero rows. Column 0 is the id and column 1 the
        /// qualified name: {{"rep","My.Rep, My"}} gives &lt;Plugins&gt;&lt;Plugin
        /// id="rep"&gt;&lt;AssemblyQualifyName&gt;My.Rep,
        /// My&lt;/AssemblyQualifyName&gt;&lt;/Plugin&gt;&lt;/Plugins&gt;.
        /// </summary>
        public static XmlDocument XdocPlugin(string[,] assemblyQualifyNames)
        {
            XmlDocument xpdoc = null;

            if (assemblyQualifyNames != null)
            {
                if (assemblyQualifyNames.GetLength(0) > 0)
                {
                    xpdoc = new XmlDocument();

                    // The declaration is appended before the root element because it must come
                    // first in the document.
                    XmlDeclaration xmldecl = xpdoc.CreateXmlDeclaration("1.0", "utf-8", string.Empty);
                    xpdoc.AppendChild(xmldecl);

                    XmlElement elXmlPluginCollection = xpdoc.CreateElement(XML_ROOT_NODE);
                    xpdoc.AppendChild(elXmlPluginCollection);

                    for (int i = 0; i < assemblyQualifyNames.GetLength(0); i++)
                    {
                        //Creo el nodo del plugin
                        XmlElement elXmlPluginNode = xpdoc.CreateElement(XML_PLUGIN);
                        elXmlPluginNode.SetAttribute(XML_PLUGIN_ID, assemblyQualifyNames[i, 0]);
                        elXmlPluginCollection.AppendChild(elXmlPluginNode);

                        //Creo el node de AssemblyQualifyName
                        XmlElement elSubAssemblyQualifyNode = xpdoc.CreateElement(XML_ASSEMBLY_QUALIFY_NAME);
                        elXmlPluginNode.AppendChild(elSubAssemblyQualifyNode);

                        //Establezco el valor del Assembly Qualify Name
                        XmlText txtSubAssemblyQualifyNode = xpdoc.CreateTextNode(assemblyQualifyNames[i, 1]);
                        elSubAssemblyQualifyNode.AppendChild(txtSubAssemblyQualifyNode);
                    }

                }
            }

            return xpdoc;
        }


        /// <summary>
        /// Returns null when the document is null or has no Plugins root. Each child of the root
        /// takes one row: column 0 is its id attribute and column 1 its whole inner text. A child
        /// without an id attribute causes a NullReferenceException.
        /// </summary>
        public static string[,] PluginList(XmlDocument xdoc)
        {
            string[,] retval = null;

            if (xdoc != null)
            {
                XmlNode pluginNode = xdoc.SelectSingleNode(XML_ROOT_NODE);

                if (pluginNode != null)
                {
                    retval = new string[pluginNode.ChildNodes.Count, 2];
                    for (int i = 0; i < pluginNode.ChildNodes.Count; i++)
                    {
                        XmlNode pluginChildNode = pluginNode.ChildNodes[i];
     
                        retval[i, 0] = pluginChildNode.Attributes[XML_PLUGIN_ID].InnerText;
                        retval[i, 1] = pluginChildNode.InnerText;
                    }
                }
            }
            

            return retval;

        }

        
        public static string GetPlugin(string pluginId, XmlDocument xdoc) {
            // With pluginId "rep" the filter is "Plugins/Plugin[@id='rep']". An unknown id returns
            // an empty string. A null document, or a match with no AssemblyQualifyName child,
            // causes a NullReferenceException.
            string filter = string.Format("{0}/{1}[@{2}='{3}']", XML_ROOT_NODE, XML_PLUGIN, XML_PLUGIN_ID, pluginId);
            XmlNode xnode = xdoc.SelectSingleNode(filter);

            if (xnode == null)
                return string.Empty;
            else
                return xnode.SelectSingleNode(XML_ASSEMBLY_QUALIFY_NAME).InnerText;
        }
    }
}
