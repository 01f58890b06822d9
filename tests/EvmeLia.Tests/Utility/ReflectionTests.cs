/*
 * Tests ReflectionHelper and XmlPlugin against small plugin types declared here and against the
 * logging and entity assemblies. The helper builds objects and calls methods from type-name
 * strings. It also finds a class's subclasses or an interface's implementers in one assembly file
 * or in every DLL of a folder, and loads assemblies by name. XmlPlugin turns id and type-name
 * pairs into a Plugins document and reads them back.
 */
using System;
using System.IO;
using System.Linq;
using Evmelia.ObroBex.Net.Logging;
using Evmelia.ObroBex.ReflectionUtility;
using Evmelia.ObroBex.XmlUtility;
using Evmelia.TalriVan.Entities.Base.Application;
using Xunit;

namespace EvmeLia.Tests.Utility
{
    public interface IMillPlugin { }

    public abstract class MillPluginBase : IMillPlugin { }

    /// <summary>
    /// Target for the by-name calls. The parameterless constructor serves CreateInstance without
    /// arguments, the int one serves the call with { 7 }, and Twice and Stamp serve the instance
    /// and static invocations.
    /// </summary>
    public class MillPlugin : MillPluginBase
    {
        public int Speed;
        public MillPlugin() { }
        public MillPlugin(int speed) { Speed = speed; }
        public int Twice(int n) { return 2 * n; }
        public static string Stamp(string s) { return "[" + s + "]"; }
    }

    public class SingleMill
    {
        public static readonly SingleMill Instance = new SingleMill();  // a field, not a property
    }

    /// <summary>
    /// Exposes its singleton through a static Instance property, which GetSingletonInstance
    /// returns. SingleMill only has a field, so the helper gives a new object for it.
    /// </summary>
    public class SingletonMill
    {
        private static readonly SingletonMill _instance = new SingletonMill();
        public static SingletonMill Instance { get { return _instance; } }
    }

    public class ReflectionTests
    {
        /// <summary>
        /// The test assembly's file, which is searched for implementers of IMillPlugin.
        /// </summary>
        private static readonly string TestAssembly = typeof(MillPlugin).Assembly.Location;

        [Fact]
        public void ReflectionHelper_CreatesAndInvokesTypesByName()
        {
            MillPlugin plugin = (MillPlugin)ReflectionHelper.CreateInstance(typeof(MillPlugin).AssemblyQualifiedName);

            Assert.NotNull(plugin);
            // The type EvmeLia.Tests.Utility.MillPlugin and its method are named in '::'-separated
            // parts; 21 doubled gives 42.
            Assert.Equal(42, ReflectionHelper.InvokeMemberDoubleDot("EvmeLia.Tests::Utility.MillPlugin::Twice", new object[] { 21 }));
            Assert.Equal("[TB1]", ReflectionHelper.InvokeStaticMemberDoubleDot("EvmeLia.Tests::Utility.MillPlugin::Stamp", new object[] { "TB1" }));
        }

        [Fact]
        public void CreateInstanceWithArgs_UsesTheMatchingConstructor()
        {
            Assert.Equal(7, ((MillPlugin)ReflectionHelper.CreateInstance(typeof(MillPlugin).AssemblyQualifiedName, new object[] { 7 })).Speed);
        }

        [Fact]
        public void GetSingletonInstance_UsesAStaticInstancePropertyElseANewObject()
        {
            Assert.Same(SingletonMill.Instance, ReflectionHelper.GetSingletonInstance(typeof(SingletonMill).AssemblyQualifiedName));
            Assert.NotSame(SingleMill.Instance, ReflectionHelper.GetSingletonInstance(typeof(SingleMill).AssemblyQualifiedName));
        }

        [Fact]
        public void IsClassAndGetClass_MatchTheTypeAndItsSubclassesByName()
        {
            Assert.True(ReflectionHelper.IsClass(new LogOnFile("x.log", "Low"), typeof(AbstractLogging)));
            Assert.False(ReflectionHelper.IsClass(new LogOnFile("x.log", "Low"), typeof(LogOnDB)));
            // GetClass returns the named class and its subclasses from the given assembly file;
            // sorting fixes the order.
            Assert.Equal(new[] { "AbstractLogging", "LogOnDB", "LogOnFile" },
                ReflectionHelper.GetClass("AbstractLogging", typeof(LogOnFile).Assembly.Location).Select(t => t.Name).OrderBy(n => n));
        }

        [Fact]
        public void GetInterface_FindsImplementersAndCanSkipAbstractOnes()
        {
            // Both implementers are returned, the abstract one included. Ordering by name length
            // puts MillPlugin (10 letters) before MillPluginBase (14).
            Assert.Equal(new[] { typeof(MillPlugin), typeof(MillPluginBase) }, ReflectionHelper.GetInterface("IMillPlugin", TestAssembly).OrderBy(t => t.Name.Length));
            Assert.Equal(new[] { typeof(MillPlugin) }, ReflectionHelper.GetInterface("IMillPlugin", TestAssembly, true));
        }

        [Fact]
        public void GetInterfaceInAFolder_SearchesEveryAssemblyAndSkipsWhatIsNone()
        {
            DirectoryInfo dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h002refl" + Guid.NewGuid().ToString("N")));
            try
            {
                File.Copy(typeof(BaseEntity).Assembly.Location, Path.Combine(dir.FullName, "Evmelia.TalriVan.Entities.dll"));
                // A file with a .dll name that is not an assembly must be skipped rather than make
                // the search throw.
                File.WriteAllText(Path.Combine(dir.FullName, "notes.dll"), "not an assembly");

                Assert.Equal(new[] { "EntityCollection`1" }, ReflectionHelper.GetInterface("ILazyLoadable", dir, false).Select(t => t.Name));
            }
            finally { dir.Delete(true); }
        }

        [Fact]
        public void GetAssembly_LoadsTheDllNextToTheProgram()
        {
            string className;
            // The assembly is found by its name alone or from a 'type, assembly' string, whose
            // type part comes back in className.
            Assert.Equal(typeof(LogOnFile).Assembly.FullName, ReflectionHelper.GetAssembly("EvmeLia.Utility.Net").FullName);
            Assert.Equal(typeof(LogOnFile).Assembly.FullName,
                ReflectionHelper.GetAssembly("Evmelia.ObroBex.Net.Logging.LogOnFile, EvmeLia.Utility.Net", out className).FullName);
            Assert.Equal("Evmelia.ObroBex.Net.Logging.LogOnFile", className);
        }
    }

    public class XmlPluginTests
    {
        /// <summary>
        /// Rows of an id and an assembly-qualified type name.
        /// </summary>
        private static readonly string[,] Plugins = { { "weigh", "Mill.Weigh, Mill" }, { "cut", "Mill.Cut, Mill" } };

        [Fact]
        public void XmlPlugin_ListsAndFindsThePluginsItWrote()
        {
            System.Xml.XmlDocument xdoc = XmlPlugin.XdocPlugin(Plugins);

            Assert.Equal("Plugins", xdoc.DocumentElement.Name);
            Assert.Equal("<Plugin id=\"weigh\"><AssemblyQualifyName>Mill.Weigh, Mill</AssemblyQualifyName></Plugin>",
                xdoc.DocumentElement.FirstChild.OuterXml);
            // Reading the document back gives the same id and name pairs in the same order.
            Assert.Equal(Plugins, XmlPlugin.PluginList(xdoc));
            Assert.Equal("Mill.Cut, Mill", XmlPlugin.GetPlugin("cut", xdoc));
        }

        [Fact]
        public void UnknownIdOrNoPlugins_GiveEmptyOrNull()
        {
            Assert.Equal("", XmlPlugin.GetPlugin("drill", XmlPlugin.XdocPlugin(Plugins)));
            // A plugin array with no rows, or null, gives no document; a null or empty document
            // gives no list.
            Assert.Null(XmlPlugin.XdocPlugin(new string[0, 2]));
            Assert.Null(XmlPlugin.XdocPlugin(null));
            Assert.Null(XmlPlugin.PluginList(null));
            Assert.Null(XmlPlugin.PluginList(new System.Xml.XmlDocument()));
        }
    }
}
