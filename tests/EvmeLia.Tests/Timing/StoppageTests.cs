/*
 * Checks stoppage entities: reason trees and their text, stop durations and maintenance response
 * times, advise option packing, and report rows computed from TimeSpans. The constructor pins
 * ServerDateTime to the fixed clock shared with TimeIntervalTests. It also makes QuickTranslator
 * return keys unchanged, so expected text is the raw key, and clears DefaultStaticFilter so that
 * collections keep every reason. The Reason helper links reasons with AddChild, and LoadedStop
 * overrides StopActualReasons to return a fixed list.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.Admin.WorkCenter;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Language;
using Evmelia.ObroBex.Entities.Timing.ApplicationEnums;
using Evmelia.ObroBex.Entities.Timing.SpeedLossFolder;
using Evmelia.ObroBex.Entities.Timing.Stoppage;
using Xunit;

namespace EvmeLia.Tests.Timing
{
    public class StoppageTests
    {
        private static readonly DateTime At8 = new DateTime(2024, 3, 11, 8, 0, 0);

        /// <summary>
        /// Returns the reasons passed in, in the order given, so that hierarchy handling sees them
        /// unsorted.
        /// </summary>
        private class LoadedStop : Stop
        {
            private readonly EntityCollection<StoppageReason> _loaded;
            public LoadedStop(params StoppageReason[] reasons) { _loaded = Coll(reasons); }
            public override EntityCollection<StoppageReason> StopActualReasons { get { return _loaded; } }
        }

        public StoppageTests()
        {
            ServerDateTime.Init(TimeIntervalTests.Clock);
            QuickTranslator.Translate = s => s;
            // DefaultStaticFilter is static, so a filter left by another test could drop items as
            // they are added to these collections.
            BaseEntity.DefaultStaticFilter = null;
        }

        private static EntityCollection<T> Coll<T>(params T[] items) where T : BaseEntity
        {
            // The cast binds the call to the collection's IEnumerable<T> constructor overload.
            return new EntityCollection<T>((IEnumerable<T>)items);
        }

        /// <summary>
        /// Every reason gets group MECH and the upper-cased code as its third argument. That
        /// upper-cased code is the text the hierarchy string shows, so Motor appears as MOTOR.
        /// </summary>
        private static StoppageReason Reason(string code, StoppageReason parent)
        {
            StoppageReason r = new StoppageReason(code, "MECH", code.ToUpper());
            if (parent != null)
                parent.AddChild(r);
            return r;
        }

        [Fact]
        public void StopListsItsActualReasonsFromTheMainOneDown()
        {
            StoppageReason mech = Reason("Mech", null), motor = Reason("Motor", mech), bearing = Reason("Bearing", motor);
            // The reasons are handed over out of order, yet the string is still built root first,
            // MECH : MOTOR : BEARING. The first two levels give the best and second reason.
            Stop stop = new LoadedStop(bearing, mech, motor);
            Assert.Equal("MECH : MOTOR : BEARING", stop.HiearchicalActualReasonsInString);
            Assert.Equal(new[] { "MECH", "MOTOR" }, new[] { stop.ReasonBestImportant, stop.SecondReasonImportant });
            // With no reasons, the untranslated NOREASON key comes back.
            Assert.Equal("NOREASON", new LoadedStop().HiearchicalActualReasonsInString);
        }

        [Fact]
        public void ReasonGroupBuildsTheTreeFromAFlatList()
        {
            StoppageReason mech = Reason("Mech", null), motor = Reason("Motor", mech), bearing = Reason("Bearing", motor), elec = Reason("Elec", null);
            // Clearing the links first means the tree is rebuilt only from the flat list. The
            // roots keep their list order (mech before elec), and each child gets its Parent set.
            mech.RemoveChilds();
            motor.RemoveChilds();
            EntityCollection<StoppageReason> roots = ReasonGroup.BuildReasonGroupTree(Coll(bearing, mech, elec, motor));
            Assert.Equal(new[] { mech, elec }, roots);
            Assert.Equal(new[] { motor }, mech.ChildReasons);
            Assert.Equal(new[] { bearing }, motor.ChildReasons);
            Assert.Same(motor, bearing.Parent);
            // A root with no children ends up with an empty list here, while removing the last
            // child below leaves null.
            Assert.Empty(elec.ChildReasons);
        }

        [Fact]
        public void ReasonChildrenComeAndGo()
        {
            StoppageReason mech = Reason("Mech", null), motor = Reason("Motor", mech), pump = Reason("Pump", mech);
            mech.RemoveChild(motor);
            Assert.Equal(new[] { pump }, mech.ChildReasons);
            mech.RemoveChild(pump);
            // Removing the last child sets ChildReasons to null rather than to an empty list.
            Assert.Null(mech.ChildReasons);
            // AddChilds sets the Parent of each added reason back to mech.
            mech.AddChilds(Coll(motor));
            Assert.Same(mech, motor.Parent);
            mech.RemoveChilds();
            Assert.Null(mech.ChildReasons);
        }

        [Fact]
        public void ReasonCopyKeepsItsGroup()
        {
            // Only code, group and Failure are compared on the copy; the workcenter string is set
            // but not asserted.
            StoppageReason r = new StoppageReason("Motor", "MECH", "Motor") { WorkcentersCommaSeparated_ = "WC1;WC2", Failure = true };
            StoppageReason copy = new StoppageReason(r);
            Assert.Equal(new object[] { "Motor", "MECH", true }, new object[] { copy.ReasonCode, copy.ReasonGroup, copy.Failure });
        }

        [Fact]
        public void StopLightKeepsItsInterval()
        {
            StopLight stop = new StopLight("WC1;", "MAN", "jam", At8, At8.AddMinutes(90));
            Assert.Equal(new object[] { At8, 90.0, "jam" }, new object[] { stop.Start, stop.TotalMinutes, stop.Note });
        }

        [Fact]
        public void MaintenanceResponseTimesNeedTheMaintainerLogin()
        {
            // The user request comes five minutes in. With no maintainer login yet, all three
            // spans are empty strings.
            Stop stop = new Stop("WC1;", "MAN", "jam", At8, At8.AddMinutes(90)) { userRequest = At8.AddMinutes(5) };
            Assert.Equal(new[] { "", "", "" }, new[] { stop.TimeUserReqToMaintLog, stop.TimeStartStopToMaintLoggin, stop.TimeMaintLogginToEndStop });
            // A login at 9:20 gives 75 minutes from the 8:05 request, 80 from the 8:00 start and
            // 10 to the 9:30 end, each shown as hours and minutes.
            stop.mainteinerLogin = At8.AddMinutes(80);
            Assert.Equal(new[] { "1 HOURS 15 MINUTES", "1 HOURS 20 MINUTES", "0 HOURS 10 MINUTES" }, new[] { stop.TimeUserReqToMaintLog, stop.TimeStartStopToMaintLoggin, stop.TimeMaintLogginToEndStop });
            // Without an end, the login-to-end span is empty again.
            stop.End = null;
            Assert.Equal("", stop.TimeMaintLogginToEndStop);
        }

        [Fact]
        public void AdviseOptionsCarryPriorityAndFlags()
        {
            // Priority and the three flags are packed into the single Options integer. An Advise
            // reading the same 101 back yields priority 3 with confirm and longest idle set, and
            // end group clear.
            ReasonMaintenanceGroup g = new ReasonMaintenanceGroup { Priority = 3, IsConfirmRequired = true, IsLongestIdle = true };
            Assert.Equal(101, g.Options);
            g.Priority = 2;
            g.IsConfirmRequired = false;
            g.IsEndGroup = true;
            Assert.Equal(new[] { 70, 2 }, new[] { g.Options, g.Priority });

            Advise a = new Advise { Options = 101 }, b = new Advise { Options = 0x40 };
            Assert.Equal(new object[] { 3, true, false, true }, new object[] { a.Priority, a.IsConfirmRequired, a.IsEndGroup, a.IsLongestIdle });
            // The Advise copy constructor carries Options over unchanged.
            Assert.Equal(101, new Advise(a).Options);
            // The group starts from b and, once a is added, reports a's priority of 3.
            AdviseGroup group = new AdviseGroup(b);
            group.AddAdvise(a);
            Assert.Equal(3, group.Priority);
        }

        [Theory]
        [InlineData(30, 480, 6.25)]
        [InlineData(30, 0, 0)]
        public void StoppageReportGivesTheStopShareOfTheShift(int stopMin, int shiftMin, double perc)
        {
            // PercStp is the stop share of the shift in percent, so 30 of 480 minutes gives 6.25.
            // A zero-length shift yields 0.
            StpRptItem item = new StpRptItem { TmsStp = TimeSpan.FromMinutes(stopMin), TmsShift = TimeSpan.FromMinutes(shiftMin) };
            Assert.Equal(perc, item.PercStp);
        }

        [Fact]
        public void StoppageReportTellsOperativeReasons()
        {
            // With no reason type set, an item counts as operative; a NotOperative type makes it
            // non-operative.
            Assert.True(new StpRptItem().IsOperative);
            Assert.False(new StpRptItem { ReasonType = new StoppageReasonTypeEnum(StoppageReasonType.NotOperative) }.IsOperative);
        }

        [Theory]
        [InlineData(false, "30")]
        [InlineData(true, "45")]
        public void WorkcenterWorkingTimeGivesStopMinutesWithOrWithoutBreaks(bool notIncludeNotOperation, string stopTime)
        {
            // With the flag off, the 15 break minutes are taken off the 45 stoppage minutes,
            // giving 30; with it on, the full 45 is shown. The 479.6 work minutes are rounded to
            // 480, and the description is joined after " :".
            WcWorkingTime wt = new WcWorkingTime { Wrk = new Workcenter("WC1") { Description = "Mill" }, TotalStoppageTime = TimeSpan.FromMinutes(45), BreakTime = TimeSpan.FromMinutes(15), TotalWorkTime = TimeSpan.FromMinutes(479.6), NotIncludeNotOperationStoppage = notIncludeNotOperation };
            Assert.Equal(new[] { stopTime, "480", "WC1", "WC1 :Mill" }, new[] { wt.StopTimeValue, wt.WorkTimeValue, wt.Workcenter, wt.WorkcenterAndDescription });
        }

        [Fact]
        public void SpeedLossCountsItsMinutesAndSortsItsReasonsFromTheMainOne()
        {
            // A closed loss gives its length in whole minutes.
            Assert.Equal(90, new SpeedLoss { Start = At8, End = At8.AddMinutes(90) }.TimeIntervalHourMin);
            // Start comes from DateTime.Now, not from the fixed server clock. The expected 30
            // holds only if an open loss is measured up to the machine's current time.
            Assert.Equal(30, new SpeedLoss { Start = DateTime.Now.AddMinutes(-30) }.TimeIntervalHourMin);

            SpeedLoss loss = new SpeedLoss();
            var reasons = Coll(
                new SpeedLossReason { ReasonCode = "Bearing", ParentCode = "Motor" },
                new SpeedLossReason { ReasonCode = "Mech" },
                new SpeedLossReason { ReasonCode = "Motor", ParentCode = "Mech" });
            // Starting at level 0, the flat reasons linked by ParentCode are placed in
            // StopActualReasons root first, then child, then grandchild, whatever their input
            // order.
            loss.SortReasonByHierarchyRicorsiveFunction(reasons, 0);
            Assert.Equal(new[] { "Mech", "Motor", "Bearing" }, new[] { loss.StopActualReasons[0].ReasonCode, loss.StopActualReasons[1].ReasonCode, loss.StopActualReasons[2].ReasonCode });
        }
    }
}
