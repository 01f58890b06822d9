/*
 * Tests of the static conversion, barcode, configuration and application-information helpers. Most
 * facts call a helper with fixed input and compare the result with a literal. The address test
 * reads the settings inside a separate AppDomain that has its own configuration file, so the
 * static properties see only that file. The ApplicationInfo test points Utilities.StartUpAssembly
 * at this test assembly and reruns the type's static constructor, then puts the shared static
 * state back in a finally block.
 */
using System;
using System.Reflection;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Base.Application;
using Xunit;

// what a start-up program declares about itself (read by ApplicationInfo)
[assembly: AssemblyDescription("SFS Field")]
[assembly: AssemblyCopyright("EvmeLia")]

namespace EvmeLia.Tests.Core
{
    public class ConvertTests
    {
        [Fact]
        public void TypedValueTextConvertsBothWays()
        {
            // ToValue and ToString take the type as a name or as a Type; for decimals the second
            // argument is the decimal separator, for dates the format.
            Assert.Equal(3.5m, ObrobexConvert.ToValue("System.Decimal", ",", "3,5"));
            Assert.Equal("1,5", ObrobexConvert.ToString(typeof(decimal), ",", 1.5m));
            Assert.Equal(new DateTime(2024, 3, 11), ObrobexConvert.ToValue(typeof(DateTime), "yyyy-MM-dd", "2024-03-11"));
            Assert.Equal("2024-03-11", ObrobexConvert.ToString("System.DateTime", "yyyy-MM-dd", new DateTime(2024, 3, 11)));
            // With a null format the test expects the string "7" back, not an Int32.
            Assert.Equal("7", ObrobexConvert.ToValue("System.Int32", null, "7"));
            // A null value gives an empty string, not an exception.
            Assert.Equal(string.Empty, ObrobexConvert.ToString("System.Decimal", ",", null));
        }

        [Theory]
        [InlineData("3,5", 3.5)]
        [InlineData(" 2.25 ", 2.25)]
        [InlineData("1.234,5", 1234.5)]
        [InlineData("", 0)]
        [InlineData("abc", 0)]
        public void StringToDoubleReadsCommaOrDotAndFallsBackToZero(string text, double expected)
        {
            // A comma or a dot is read as the decimal mark, surrounding spaces are ignored, and in
            // "1.234,5" the dot is a thousands separator; empty or non-numeric text gives 0.
            Assert.Equal(expected, ObrobexConvert.StringToDouble(text));
        }

        [Theory]
        [InlineData("TEST93", "*TEST93+6*|")]
        [InlineData("A B", "*A#BNB*|")]
        [InlineData(null, "*00*|")]
        [InlineData("ab", "")]
        public void Code93AddsBothCheckCharacters(string text, string expected)
        {
            // Null input still yields a framed code, while the lowercase "ab" yields an empty
            // string.
            Assert.Equal(expected, Utilities.To_Code93_Str(text));
        }

        private static void ReadAddresses()
        {
            // Runs inside the new domain, where the properties read that domain's configuration
            // file; a static callback cannot return a value, so the four values are joined with
            // "|" and left as domain data.
            AppDomain.CurrentDomain.SetData("addresses", string.Join("|", Utilities.MainServiceIpServer, Utilities.MainServiceIpPort,
                Utilities.TrackingServiceTcpIpServer, Utilities.TrackingServiceTcpIpPort));
        }

        // the addresses as a program with the given appSettings reads them
        private static string AddressesWith(string appSettings)
        {
            string config = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(config, "<configuration><appSettings>" + appSettings + "</appSettings></configuration>");
            // ApplicationBase is the current base directory so the new domain can load the test
            // and library assemblies.
            AppDomainSetup setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
            AppDomain domain = AppDomain.CreateDomain("config", null, setup);
            try
            {
                domain.DoCallBack(ReadAddresses);
                return (string)domain.GetData("addresses");
            }
            finally
            {
                // Unloading and deleting the temporary file happen even when the callback throws.
                AppDomain.Unload(domain);
                System.IO.File.Delete(config);
            }
        }

        [Fact]
        public void ServiceAddressesComeFromAppSettingsOrTheirDefaults()
        {
            Assert.Equal("*B123*", Utilities.To_Code39_Str("B123"));
            // With no appSettings every address takes its default; in the next case each of the
            // four keys overrides its own value.
            Assert.Equal("127.0.0.1|35068|127.0.0.1|35100", AddressesWith(""));
            Assert.Equal("10.0.0.1|4000|10.0.0.2|4100", AddressesWith("<add key='MainServiceIp' value='10.0.0.1'/><add key='MainServicePort' value='4000'/>"
                + "<add key='TrackingTcpServiceIp' value='10.0.0.2'/><add key='TrackingTcpServicePort' value='4100'/>"));
        }

        [Fact]
        public void ApplicationInfoReadsTheStartUpAssembly()
        {
            Utilities.StartUpAssembly = typeof(ConvertTests).Assembly;
            // The static constructor may already have run before StartUpAssembly was set, so it is
            // invoked again to reread the assembly.
            typeof(ApplicationInfo).TypeInitializer.Invoke(null, null); // as at the first use after start-up
            try
            {
                Assert.Equal(Nails.APP_NAME_FIELD, ApplicationInfo.AppName);
                Assert.True(ApplicationInfo.IsField());
                Assert.Equal("EvmeLia.Tests", ApplicationInfo.CompanyName);
                Assert.Equal("EvmeLia.Tests", ApplicationInfo.ProductName);
                Assert.Equal("EvmeLia", ApplicationInfo.ProductCopyright);
                Assert.Equal("1.0.0.0", ApplicationInfo.AppFileVersion);
                Assert.Equal("1.0.0.0", ApplicationInfo.AppVersion);
                // AppName can be set, and IsField follows the new name.
                ApplicationInfo.AppName = "SFS Manager";
                Assert.False(ApplicationInfo.IsField());
            }
            finally
            {
                // Clears the static state so later tests don't see this assembly or name.
                Utilities.StartUpAssembly = null;
                ApplicationInfo.AppName = string.Empty;
            }
        }

        [Theory]
        [InlineData("Milling", "kaynak", true)]
        [InlineData("Milling", "LTubo", true)]
        [InlineData("Milling", "drawing", false)]
        [InlineData("Drawing", "cekme", true)]
        [InlineData("Drawing", "Drawing", true)]
        [InlineData("Slitting", "dilme", true)]
        [InlineData("Cutting", "cutting", true)]
        [InlineData("Skinpass", "skinpass", true)]
        [InlineData("Pickling", "pickling", true)]
        [InlineData("ColRollingMill", "cold_rolling_mill", true)]
        [InlineData("Annealing", "annealing", true)]
        [InlineData("AnnealingTube", "milling", false)]
        public void OperationTypeChecksIgnoreCase(string check, string oprType, bool expected)
        {
            // Each check is a static method found by name, "Is" + check + "OprType"; the cases
            // show that case is ignored and that one type accepts several spellings.
            Assert.Equal(expected, typeof(Nails).GetMethod("Is" + check + "OprType").Invoke(null, new object[] { oprType }));
        }

        [Fact]
        public void IsGuidAcceptsOnlyWellFormedGuids()
        {
            Guid g;
            // A GUID in braces is accepted; for truncated or null text the result is false and the
            // out value is Guid.Empty.
            Assert.True(Nails.IsGuid("{0f8fad5b-d9cb-469f-a165-70867728950e}", out g));
            Assert.Equal(new Guid("0f8fad5b-d9cb-469f-a165-70867728950e"), g);
            Assert.False(Nails.IsGuid("0f8fad5b-d9cb-469f-a165", out g));
            Assert.Equal(Guid.Empty, g);
            Assert.False(Nails.IsGuid(null, out g));
        }
    }
}
