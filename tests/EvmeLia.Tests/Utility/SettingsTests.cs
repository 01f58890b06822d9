/*
 * Checks that SharedConfigSettings keeps key and value pairs in the appSettings section of
 * usr.config, directly under ApplicationData. Each test points XDG_CONFIG_HOME at its own empty
 * folder, which Mono uses for ApplicationData. Dispose restores the variable and deletes the
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Evmelia.ObroBex.Net.XMLWritter;
using Xunit;

namespace EvmeLia.Tests.Utility
{
    public class SettingsTests : IDisposable
    {
        private readonly string _configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h002cfg" + Guid.NewGuid().ToString("N"))).FullName;
        private string UsrConfig { get { return Path.Combine(_dir, "usr.config"); } }

        public SettingsTests()
        {
            // ApplicationData is $XDG_CONFIG_HOME under Mono: point it at an empty folder
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _dir);
            // Fails at once if ApplicationData does not follow the variable, before any setting is
            // written anywhere else.
            Assert.Equal(_dir, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _configHome);
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void SharedConfigSettings_WritesAndReadsASettingInUsrConfig()
        {
            // The first write creates usr.config when none exists.
            SharedConfigSettings.WriteSetting("Workcenter", "TB1");

            Assert.Equal("TB1", SharedConfigSettings.ReadSetting("Workcenter"));
            Assert.Equal("TB1", XDocument.Load(UsrConfig).Root.Element("appSettings").Element("add").Attribute("value").Value);
        }

        [Fact]
        public void WriteOverwrites_RemoveDeletes_MissingKeyReadsEmpty()
        {
            SharedConfigSettings.WriteSetting("Workcenter", "TB1");
            SharedConfigSettings.WriteSetting("Workcenter", "TB2");
            SharedConfigSettings.WriteSetting("Line", "L1");

            // Writing a key again replaces its value in place, leaving one add element per key in
            // first-written order.
            Assert.Equal(new[] { "Workcenter=TB2", "Line=L1" },
                XDocument.Load(UsrConfig).Descendants("add").Select(a => a.Attribute("key").Value + "=" + a.Attribute("value").Value));
            SharedConfigSettings.RemoveSetting("Workcenter");
            Assert.Equal("", SharedConfigSettings.ReadSetting("Workcenter"));
            Assert.Equal("L1", SharedConfigSettings.ReadSetting("Line"));
        }

        [Fact]
        public void RemovingAMissingKey_Throws()
        {
            // Assert.Throws requires the exact type System.Exception here. With no usr.config yet,
            // removing reports the missing key rather than a missing section.
            Exception e = Assert.Throws<Exception>(() => SharedConfigSettings.RemoveSetting("k"));
            Assert.Equal("The key k does not exist.", e.Message);
        }

        [Fact]
        public void FileWithoutAppSettings_Throws()
        {
            File.WriteAllText(UsrConfig, "<configuration />");

            // A file that exists but has no appSettings element makes read, write and remove all
            // throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => SharedConfigSettings.ReadSetting("k"));
            Assert.Throws<InvalidOperationException>(() => SharedConfigSettings.WriteSetting("k", "v"));
            Assert.Throws<InvalidOperationException>(() => SharedConfigSettings.RemoveSetting("k"));
        }
    }
}
