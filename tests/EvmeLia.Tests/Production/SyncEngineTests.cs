/*
 * Exercises the sync layer between the old and new ObroBex entity sets. It compares an old batch
 * with a new one built from a confirmation and converts operation status between old text codes
 * and the new enum. It also round-trips the sync enums through their database codes, accumulates
 * outcome counts, and checks derived properties of old product and stoppage records. The Old and
 * New aliases keep apart the same-named types of the two namespaces.
 */
using System;
using Evmelia.ObroBex.Engine.Sync.Common;
using Evmelia.ObroBex.Entities.ProductionOrder.ApplicationEnums;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;
using Evmelia.ObroBex.Entities.Sync.ApplicationEnums;
using Xunit;
using Old = Evmelia.ObroBex.Entities.Sync.OldObroBexSync;
using New = Evmelia.ObroBex.Entities.Sync.NewObroBexSync;

namespace EvmeLia.Tests.Production
{
    public class SyncEngineTests
    {
        [Fact]
        public void OldBatchComparesWithTheNewConfirmBatch()
        {
            DateTime end = new DateTime(2024, 3, 11, 6, 0, 0);
            BatchField bf = new BatchField { BatchCode = "B1", ProductCode = "T60", Po = "P1", Opr = "0010", Weight = 1000, Meters = 600, Pieces = 10, End = end };
            // The new-side batch is built from a ConfirmBatch that wraps the batch fields under a
            // fresh Guid. Its comparison date comes from End, as asserted below.
            New.SyncBatch now = new New.SyncBatch(new ConfirmBatch(Guid.NewGuid(), bf));
            Old.SyncBatch old = new Old.SyncBatch { BatchCode = "B1", ProductCode = "T60", Po = "P1", Opr = "0010", Weight = 1000, Meters = 600, Pieces = 10 };
            string message;

            // DoCompare matches the two batches field by field. It returns true with an empty
            // message when all fields agree. The boolean argument is false in both calls.
            Assert.True(old.DoCompare(now, false, out message));
            Assert.Equal("", message);
            Assert.Equal(end, now.CmpDateTime);
            old.Weight = 999;
            Assert.False(old.DoCompare(now, false, out message));
            // Each mismatched field adds a line "Field KO: OLD = x - NEW = y" ending in CRLF.
            Assert.Equal("Weight KO: OLD = 999 - NEW = 1000\r\n", message);
        }

        [Theory]
        [InlineData("inlv ", false, OprStatus.InProcess)]
        [InlineData("CONP", false, OprStatus.InProcess)]
        [InlineData("RIL.", false, OprStatus.Ready)]
        [InlineData("conf", false, OprStatus.Finished)]
        [InlineData("CONF", true, OprStatus.Closed)]
        public void OldStatusTextBecomesTheNewStatus(string state, bool uncompleted, OprStatus expected)
        {
            // Per the rows, matching ignores case and a trailing space. INLV and CONP both map to
            // InProcess and RIL. maps to Ready. CONF maps to Finished, or to Closed when the
            // uncompleted flag is set.
            Assert.Equal(expected, OprStatusConverter.ToNewObrobexOprStatus(state, uncompleted));
        }

        [Fact]
        public void NewStatusGoesBackToTheOldTextAndThroughTheSyncFunction()
        {
            bool uncompleted;
            // The reverse direction reports Closed as CONF with the uncompleted flag set, which is
            // the pair that maps back to Closed above.
            Assert.Equal("CONF", OprStatusConverter.OprStatusToOldDb(OprStatus.Closed, out uncompleted));
            Assert.True(uncompleted);
            Assert.Equal("INLV", OprStatusConverter.OprStatusToOldDb(OprStatus.InProcess));
            // Each of these eight statuses must survive the trip through its sync-function text
            // and back.
            foreach (OprStatus s in new[] { OprStatus.Ready, OprStatus.Sequencing, OprStatus.Waiting, OprStatus.InProcess, OprStatus.Suspended, OprStatus.Closed, OprStatus.Finished, OprStatus.Delete })
                Assert.Equal(s, OprStatusConverter.ToNewObrobexOprStatus(OprStatusConverter.ToSyncFunction(s)));
            // An unknown status text throws a plain Exception rather than returning a default.
            Assert.Throws<Exception>(() => OprStatusConverter.ToNewObrobexOprStatus("XXXX", false));
        }

        [Fact]
        public void SyncEnumsRoundTripThroughTheirDbCodes()
        {
            // Every member of each enum is checked, so a member added without a database code
            // fails here.
            foreach (SyncFunction f in Enum.GetValues(typeof(SyncFunction)))
                Assert.Equal(f, SyncFunctionEnum.DbToSyncFunctionEnum(SyncFunctionEnum.SyncFunctionEnumToDb(f)));
            foreach (SyncDirection d in Enum.GetValues(typeof(SyncDirection)))
                Assert.Equal(d, SyncDirectionEnum.DbToSyncDirectionEnum(SyncDirectionEnum.SyncDirectionEnumToDb(d)));
            foreach (SyncTransportState t in Enum.GetValues(typeof(SyncTransportState)))
                Assert.Equal((short)t, SyncTransportStateEnum.SyncTransportStateEnumEnumToDb(t));
        }

        [Fact]
        public void OutcomeCountsEveryElementAndKeepsTheWorstCode()
        {
            SyncEngineOutcome outcome = new SyncEngineOutcome("PO");
            outcome.AddElement(SyncTransportState.OK);
            // Code is 0 after an OK element, -1 after an ERROR and -2 once a SKIPPED follows. The
            // message counts total, ok, err and skp elements.
            Assert.Equal(0, outcome.Code);
            outcome.AddElement(SyncTransportState.ERROR);
            Assert.Equal(-1, outcome.Code);
            Assert.Equal("Overall outcome: KO - tot. = 2, ok = 1, err = 1, skp = 0)", outcome.Message);
            outcome.AddElement(SyncTransportState.SKIPPED);
            Assert.Equal(-2, outcome.Code);

            // Duration is measured in seconds from IniDateTime to now. The one-second range allows
            // for the time the test itself takes.
            outcome.IniDateTime = DateTime.Now.AddSeconds(-125);
            Assert.InRange(outcome.Duration, 125, 126);
        }

        [Theory]
        [InlineData("0T60", false)]
        [InlineData("T60", true)]
        [InlineData("", null)]
        public void ProductIsConfigurableUnlessItsCodeStartsWithZero(string code, bool? expected)
        {
            // A code starting with "0" makes the product not configurable. An empty code leaves
            // IsConfigurable null instead of false.
            Assert.Equal(expected, new Old.SyncProduct { ProductCode = code }.IsConfigurable);
        }

        [Fact]
        public void StoppageLeafIsTheDeepestDetailWithADescription()
        {
            // Detail 3 has a code but only a blank description, so the leaf stops at detail 2. Its
            // code and description come back trimmed.
            Old.SyncStoppage stp = new Old.SyncStoppage { Detail1Code = "M", Detail1Description = "Mech", Detail2Code = " MO ", Detail2Description = "Motor ", Detail3Code = "B", Detail3Description = " " };
            Assert.Equal("MO", stp.LeafDetailCode);
            Assert.Equal("Motor", stp.LeafDetailDescription);
            // With no details at all, the leaf code is an empty string, not null.
            Assert.Equal("", new Old.SyncStoppage().LeafDetailCode);
        }
    }
}
