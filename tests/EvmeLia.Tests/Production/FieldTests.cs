/*
 * Tests production field entities: bench totals and heat zone set points, shift teams, item and
 * quarantine text, label changes, and tube bundle issues. Each test builds entities directly and
 * checks derived properties. Where CreateClone is used, it also checks that the copy keeps those
 * values.
 */
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.DataStore.ApplicationEnums;
using Evmelia.ObroBex.Entities.DataStore.Mill;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Base.Application;
using Evmelia.ObroBex.Entities.ProductionOrder;
using Evmelia.ObroBex.Entities.ProductionOrder.Field;
using Evmelia.ObroBex.Entities.ProductionOrder.Melrato;
using Evmelia.ObroBex.Entities.ProductionOrder.Team;
using Xunit;

namespace EvmeLia.Tests.Production
{
    public class FieldTests
    {
        [Fact]
        public void BenchTubeAddsUpItsDetailsAndTakesTheHeaviestOrigin()
        {
            BenchTube bench = new BenchTube();
            // An empty bench has an empty origin batch, not null.
            Assert.Equal("", bench.OriginBatch);
            bench.Details.Add(new BenchTubeDetail { OriginBatch = "C1", Pieces = 3, Weight = 120, Meters = 18 });
            bench.Details.Add(new BenchTubeDetail { OriginBatch = "C2", Pieces = 5, Weight = 200, Meters = 30 });
            // Totals are 3 + 5 = 8 pieces, 120 + 200 = 320 kg and 18 + 30 = 48 m, and C2 is the
            // origin because its detail weighs more.
            Assert.Equal(new object[] { (short)8, 320f, 48f, "C2" }, new object[] { bench.Pieces, bench.TotalWeight, bench.TotalMeters, bench.OriginBatch });
            Assert.Equal(7, new BenchDivision(4, 10, 3, 12).TotalBenchQuantity);
        }

        [Fact]
        public void BenchHeatCopiesItsZoneSetPoints()
        {
            BenchHeat heat = new BenchHeat { Po = "P1", Heat = "H1", Workcenter = "F1", Zone0SetPoint = 820, Zone11SetPoint = 600 };
            BenchHeat copy = (BenchHeat)heat.CreateClone();
            // Zones 0 and 11 hold set points, while 12 and -1 fall outside the zones and read as
            // 0.
            Assert.Equal(new[] { 820, 600, 0, 0 }, new[] { copy.GetZoneSetPoint(0), copy.GetZoneSetPoint(11), copy.GetZoneSetPoint(12), copy.GetZoneSetPoint(-1) });
            // The clone compares equal to its source.
            Assert.Equal(heat, copy);
        }

        [Fact]
        public void ShiftTeamStartsWithEveryOperatorPresent()
        {
            WorkcenterTeam<Operator> team = new WorkcenterTeam<Operator> { Name = "A", Operators = new EntityCollection<Operator> { new Operator { Name = "Mario" }, new Operator { Name = "Luigi" }, new Operator { Name = "Anna" } } };
            // Every operator of the team starts present, so three are counted; clearing one
            // operator's flag drops the count to two.
            WorkcenterTeamShift shift = new WorkcenterTeamShift(team);
            Assert.Equal(3u, shift.OperatorPresent);
            shift.Operators[1].Present = false;
            Assert.Equal(2u, shift.OperatorPresent);
        }

        [Theory]
        [InlineData("WH1", "L1", "T60 - 01 - WH1 - L1")]
        [InlineData("WH1", "", "T60 - 01 - WH1")]
        [InlineData(null, "L1", "T60 - 01 - L1")]
        public void ItemTextLeavesOutAMissingWarehouseOrLocation(string warehouse, string location, string expected)
        {
            // The parts are joined with " - ", and a warehouse or location that is null or empty
            // is skipped.
            Assert.Equal(expected, new ItemCode { ProductCode = "T60", ProductVersion = "01", Warehouse = warehouse, Location = location }.ProdCodeVersWareLoc);
        }

        [Fact]
        public void LabelChangeCanHideOnceTheWholeQuantityIsChanged()
        {
            LabelChange label = new LabelChange { Quantity = 100 };
            Assert.False(label.CanHide);
            label.ChangedQty = 99;
            Assert.False(label.CanHide);
            // The label can hide only once ChangedQty reaches Quantity; 99 of 100 is not enough.
            label.ChangedQty = 100;
            Assert.True(label.CanHide);
            // Product code and version are joined with no separator.
            Assert.Equal("T6001", new QuarantineProduct { ProductCode = "T60", ProductVersion = "01" }.ProdCodeAndVersion);
        }

        [Fact]
        public void TrkBundleIssueAndItsCopy()
        {
            TrkIssueTubeBundle bundle = new TrkIssueTubeBundle { Heat = "H1", Heat2 = "H2", Length = 2540f, TrkIssue = new BaseEnum<TrkTubeIssue>(TrkTubeIssue.Good | TrkTubeIssue.Scarti) };
            // With the Good and Scarti flags together the batch issue is Good, and the description
            // lists the set flag names separated by commas.
            Assert.Equal(IssueCode.Good, bundle.Issue.Value);
            Assert.Equal("Good, Scarti", bundle.Description);
            // 2540 divided by 25.4 gives 100 inches.
            Assert.Equal(100f, bundle.LengthInch.Value, 3);

            TrkIssueTubeBundle copy = (TrkIssueTubeBundle)bundle.CreateClone();
            // The clone keeps both heats, the length, the flag set and the derived issue.
            Assert.Equal(new object[] { "H1", "H2", 2540f, TrkTubeIssue.Good | TrkTubeIssue.Scarti, IssueCode.Good }, new object[] { copy.Heat, copy.Heat2, copy.Length, copy.TrkIssue.Value, copy.Issue?.Value });
        }

        [Theory]
        [InlineData(TrkTubeIssue.TestBrki | TrkTubeIssue.Qua, IssueCode.Scrap)]
        [InlineData(TrkTubeIssue.Asm | TrkTubeIssue.Cacce, IssueCode.SuperControl)]
        [InlineData(TrkTubeIssue.PercussedDirty, IssueCode.SecondQuality)]
        public void TrkIssueFlagsMapToTheBatchIssue(TrkTubeIssue flags, IssueCode expected)
        {
            Assert.Equal(expected, new TrkIssueTubeBundle { TrkIssue = new BaseEnum<TrkTubeIssue>(flags) }.Issue.Value);
        }

        [Theory]
        [InlineData("AREA07", 7)]
        [InlineData("A07", 0)]
        public void AreaNameEndsWithTheBundleNumber(string area, int expected)
        {
            // Only the AREA07 form yields its trailing number; the shorter A07 gives 0.
            Assert.Equal(expected, TrkIssueTubeBundle.AreaToBundleNum(area));
        }
    }
}
