/*
 * Tests pulpit settings. FieldFunction holds a visible/editable pair for each EnumFieldFunction
 * and can be read from XML and serialised back. PulpitSetting compares by pulpit name and lists
 * its enabled workcenters as ";"-terminated text. Workcenter looks up its operation types by name.
 */
using System.Collections.Generic;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Admin.ApplicationEnums;
using Evmelia.ObroBex.Entities.Admin.Pulpit;
using Evmelia.ObroBex.Entities.Admin.WorkCenter;
using Xunit;

namespace EvmeLia.Tests.Core2
{
    public class PulpitTests
    {
        /// <summary>
        /// Only two functions appear in the XML; the others fall back to defaults.
        /// </summary>
        private const string Xml = "<FieldFunctions>\n  <FieldFunction id=\"Mill_Opr\" visible=\"false\" editable=\"true\"/>\n  <FieldFunction id=\"Maintenance_Asset\" visible=\"true\" editable=\"true\"/>\n</FieldFunctions>";

        [Fact]
        public void FieldFunctionsReadFromXmlSurviveSerialisation()
        {
            FieldFunction read = new FieldFunction(Xml);
            Assert.False(read.IsVisible(EnumFieldFunction.Mill_Opr));
            Assert.True(read.IsEditable(EnumFieldFunction.Mill_Opr));
            Assert.True(read.IsVisible(EnumFieldFunction.Maintenance_Asset));
            // Neither Mill_Print nor Maintenance_Request is in the XML, yet one reads as visible
            // and the other as hidden, so absent functions don't all get the same answer.
            Assert.True(read.IsVisible(EnumFieldFunction.Mill_Print));
            Assert.False(read.IsVisible(EnumFieldFunction.Maintenance_Request));

            // The XML that Serialize produces must rebuild the same visible/editable pair for
            // every item.
            FieldFunction again = new FieldFunction(read.Serialize());
            foreach (FieldFunctionItem item in read.Functions)
                Assert.Equal(item.Visible + "/" + item.Editable, again.IsVisible(item.Function) + "/" + again.IsEditable(item.Function));
        }

        [Fact]
        public void NewFieldFunctionsAreHiddenAndTheIndexerKnowsOnlyTheirFunctions()
        {
            FieldFunction functions = new FieldFunction();
            // An empty FieldFunction reports Mill_Print as hidden, whereas one read from XML
            // reports it as visible.
            Assert.False(functions.IsVisible(EnumFieldFunction.Mill_Print));
            functions[EnumFieldFunction.Mill_Print] = new FieldFunctionItem(EnumFieldFunction.Mill_Print, true, false);
            // The copy constructor carries over items set through the indexer.
            Assert.True(new FieldFunction(functions).IsVisible(EnumFieldFunction.Mill_Print));
            // For a value outside the enum, IsVisibleNullable returns null, while the indexer
            // throws KeyNotFoundException.
            Assert.Null(functions.IsVisibleNullable((EnumFieldFunction)999));
            Assert.Throws<KeyNotFoundException>(() => functions[(EnumFieldFunction)999]);
        }

        [Fact]
        public void PulpitSettingsAreEqualByPulpitAndListTheirWorkcenters()
        {
            PulpitSetting setting = new PulpitSetting { Pulpit = "P1" };
            // The last constructor argument is the ";"-separated machine list, kept as given; the
            // one-argument constructor leaves it empty.
            setting.EnabledWorkCenters.Add(new Workcenter("WC1", "", "A1", 1, 1, "M1;M2"));
            setting.EnabledWorkCenters.Add(new Workcenter("WC2"));
            // Each workcenter name is followed by ";", and a null list gives a lone ";".
            Assert.Equal("WC1;WC2;", setting.EnabledWorkCentersCommaList);
            Assert.Equal("M1;M2", setting.EnabledWorkCenters[0].MachinesCommaSeparated);
            Assert.Equal("", setting.EnabledWorkCenters[1].MachinesCommaSeparated);

            // Equality goes by Pulpit: a clone equals the original, and a setting for another
            // pulpit does not.
            Assert.Equal(setting, setting.Clone());
            Assert.NotEqual(setting, new PulpitSetting { Pulpit = "P2" });
            Assert.Equal(";", new PulpitSetting { EnabledWorkCenters = null }.EnabledWorkCentersCommaList);
        }

        [Fact]
        public void WorkcenterHasOnlyItsOwnOperationTypes()
        {
            Workcenter wc = new Workcenter("WC1") { OprTypes = new EntityCollection<OperationType> { new OperationType { Name = "SLIT" } } };
            // HasOprType matches operation types by Name.
            Assert.True(wc.HasOprType("SLIT"));
            Assert.False(wc.HasOprType("MILL"));
            // A workcenter built without OprTypes answers false instead of throwing.
            Assert.False(new Workcenter("WC2").HasOprType("SLIT"));
        }
    }
}
