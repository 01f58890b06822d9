/*
 * Checks the service layer's configuration parsing and the integration helpers. Engine parameters
 * come either as semicolon-separated text or as XML, and the plugin configuration section is built
 * from an XML node. The timer test starts a real ServiceTimer and waits on a ManualResetEvent for
 * its callback. The DWH engine, the integration text conversions and the integration exception
 * message are checked from literal inputs.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using Evmelia.ObroBex.Entities.DWH;
using Evmelia.ObroBex.Entities.Integration;
using Evmelia.ObroBex.Entities.Service;
using Xunit;

namespace EvmeLia.Tests.Core2
{
    public class ServiceTests
    {
        [Fact]
        public void PlainParametersAreNamedByPosition()
        {
            // Plain text is split on ';' and each value is named par0, par1, … by its position,
            // and can also be read by index; an empty string yields no parameters.
            EngineConfigParamList pars = new EngineConfigParamList("100;5;2024-01-01");
            Assert.Equal(3, pars.Count);
            Assert.Equal("100", pars["par0"].Value);
            Assert.Equal("5", pars["par1"].Value);
            Assert.Equal("2024-01-01", pars[2].Value);
            Assert.Equal(0, new EngineConfigParamList("").Count);
        }

        [Fact]
        public void XmlParametersCarryNameDirectionTypeAndValue()
        {
            // The attributes name, direction, type and value map onto the parameter's mode and
            // enums; the second par has no name, so it takes the positional name par1.
            EngineConfigParamList pars = new EngineConfigParamList("<params><par name=\"Folder\" direction=\"out\" type=\"folder\" value=\"/tmp\"/><par value=\"7\"/></params>");
            Assert.Equal(EngineConfigParam.Modes.XML, pars["Folder"].Mode);
            Assert.Equal(EngineConfigParam.Directions.OUT, pars["Folder"].Direction);
            Assert.Equal(EngineConfigParam.Types.FOLDER, pars["Folder"].Type);
            Assert.Equal("/tmp", pars["Folder"].Value);
            Assert.Equal("7", pars["par1"].Value);
        }

        [Theory]
        [InlineData(ServiceTimer.ServiceTimerModes.FIX_INTERVAL_MIN, true)]
        [InlineData(ServiceTimer.ServiceTimerModes.DAILY, false)]
        public void TimerCallsBackOnItsFirstTickOnlyAtFixedInterval(ServiceTimer.ServiceTimerModes mode, bool called)
        {
            // The start time lies an hour in the past and the interval is 1. Fixed-interval mode
            // is expected to call back with the state "job" within 2.5 seconds, and daily mode is
            // not. The assert on received comes after the using block, once the timer has been
            // disposed.
            ManualResetEvent fired = new ManualResetEvent(false);
            object received = null;
            using (new ServiceTimer(mode, p => { received = p; fired.Set(); }, "job", DateTime.Now.AddHours(-1), 1))
                Assert.Equal(called, fired.WaitOne(2500));
            Assert.Equal(called ? "job" : null, received);
        }

        [Fact]
        public void PluginSectionListsEachPluginWithItsConfiguration()
        {
            XmlDocument doc = new XmlDocument();
            // The comment node is skipped. Both the ServicePlugin element with its child
            // configuration and the add key/value element give a plugin.
            doc.LoadXml("<ServicePlugins><!-- plug-ins --><ServicePlugin name=\"Sync\" type=\"Sync.Plugin, Sync\"><every>5</every></ServicePlugin><add key=\"Dwh\" value=\"Dwh.Plugin, Dwh\"/></ServicePlugins>");
            List<ServicePluginConfig> plugins = (List<ServicePluginConfig>)new ServicePluginsSectionHandler().Create(null, null, doc.DocumentElement);
            Assert.Equal(2, plugins.Count);
            Assert.Equal("Sync|Sync.Plugin, Sync|5", plugins[0].Name + "|" + plugins[0].Type + "|" + plugins[0].XmlConfig.InnerText);
            Assert.Equal("Dwh|Dwh.Plugin, Dwh", plugins[1].Name + "|" + plugins[1].Type);
        }

        /// <summary>
        /// MaxAttempts is the first parameter when it reads as a number and 0 otherwise;
        /// ParametersText joins all parameters with ';'.
        /// </summary>
        [Theory]
        [InlineData(new[] { "3", "x" }, 3, "3;x")]
        [InlineData(new[] { "x" }, 0, "x")]
        [InlineData(new string[0], 0, "")]
        public void DwhEngineTakesItsMaxAttemptsFromTheFirstParameter(string[] parameters, int attempts, string text)
        {
            DWHEngine engine = new DWHEngine { Parameters = new List<string>(parameters) };
            Assert.Equal(attempts, engine.MaxAttempts);
            Assert.Equal(text, engine.ParametersText);
        }
    }

    public class IntegrationTests
    {
        [Fact]
        public void GenUtilWritesAndReadsIntegrationText()
        {
            // Bytes become upper-case hex, numbers become their text, and null or DBNull becomes
            // ""; _D reads a double and returns null for "".
            Assert.Equal("0AFF", GenUtil._T(new byte[] { 0x0A, 0xFF }));
            Assert.Equal("1.5", GenUtil._T((object)1.5m));
            Assert.Equal("", GenUtil._T((object)DBNull.Value));
            Assert.Equal("", GenUtil._T((object)null));
            Assert.Equal("42", GenUtil._T((object)42));
            Assert.Equal(2.5, GenUtil._D("2.5"));
            Assert.Null(GenUtil._D(""));
        }

        [Fact]
        public void FullMessageShowsTheCodeAndFallsBackOnTheInnerMessage()
        {
            // A code adds a "[code] - " prefix; an empty message falls back to the inner
            // exception's message.
            Assert.Equal("[5] - boom", new IntegrationException(5, "boom").FullMessage);
            Assert.Equal("boom", new IntegrationException("boom").FullMessage);
            Assert.Equal("[7] - inner", new IntegrationException(7, "", new Exception("inner")).FullMessage);
        }
    }
}
