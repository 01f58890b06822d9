/*
 * Checks the time-interval entities against a fixed server clock set to 10:15 on the test day, so
 * open intervals have a known end. The tests cover minute counts and formatted text, empty and
 * invalid short spans, and how WorkingTime files its origin intervals by type and removes them by
 * id. They also cover how a shift string becomes a start and end around a given time.
 * QuickTranslator returns its key, so the units show as HOURS, MINUTES and DAYS.
 */
using System;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Common.Timing;
using Evmelia.ObroBex.Entities.Language;
using Evmelia.ObroBex.Entities.Timing.Opr;
using Evmelia.ObroBex.Entities.Timing.Presence;
using Evmelia.ObroBex.Entities.Timing.Stoppage;
using Evmelia.ObroBex.Entities.Timing.Workcenter;
using Evmelia.ObroBex.Entities.Users;
using Xunit;

namespace EvmeLia.Tests.Timing
{
    public class TimeIntervalTests
    {
        /// <summary>
        /// Internal so that StoppageTests can pin ServerDateTime to the same instant.
        /// </summary>
        internal static readonly FixedClock Clock = new FixedClock { Now = new DateTime(2024, 3, 11, 10, 15, 0) };

        private static readonly DateTime At8 = new DateTime(2024, 3, 11, 8, 0, 0);

        public TimeIntervalTests()
        {
            ServerDateTime.Init(Clock);
            QuickTranslator.Translate = s => s;
        }

        [Fact]
        public void StopMeasuresItsIntervalAndOpenOnesRunToServerNow()
        {
            Stop stop = new Stop("WC1;", "MAN", "jam", At8, At8.AddMinutes(90));
            // 8:00 to 9:30 is 90 minutes, formatted both as "01 : 30 . 00" and as hours and
            // minutes.
            Assert.Equal(new object[] { 90.0, "01 : 30 . 00", "01 HOURS 30 MINUTES", true, false }, new object[] { stop.TotalMinutes, stop.FormatedTimeInterval, stop.TimeIntervalHourMin, stop.TimeIntervalValidate(), stop.IsEmpty() });

            OperationTime open = new OperationTime(Guid.NewGuid(), "P1", "0010", "WC1", At8, null, false);
            // With no end, the interval runs to the clock's 10:15. From 8:00 that gives 135
            // minutes, and EndOrNow returns the clock time.
            Assert.Equal(new object[] { 135.0, Clock.Now, true }, new object[] { open.TotalMinutes, open.EndOrNow, open.TimeIntervalValidate() });
        }

        /// <summary>
        /// Zero seconds is empty and not valid, and 30 seconds is not empty but still not valid.
        /// 93600 seconds (26 hours) is valid and spills over into one day and two hours.
        /// </summary>
        [Theory]
        [InlineData(0, true, false, "00 HOURS 00 MINUTES")]
        [InlineData(30, false, false, "00 HOURS 00 MINUTES")]
        [InlineData(93600, false, true, "01 DAYS 02 HOURS 00 MINUTES")]
        public void ShortIntervalsAreEmptyOrInvalidAndLongOnesCountDays(int seconds, bool empty, bool valid, string hourMin)
        {
            UserPresence pres = new Absence { Start = At8, End = At8.AddSeconds(seconds) };
            Assert.Equal(new object[] { empty, valid, hourMin }, new object[] { pres.IsEmpty(), pres.TimeIntervalValidate(), pres.TimeIntervalHourMin });
        }

        [Fact]
        public void WorkingTimeSortsItsOriginTimesAndRemovesThemById()
        {
            WorkingTime wt = new WorkingTime();
            Guid stopId = Guid.NewGuid();
            // Each kind lands in its own list: operation times, stops, overtime under user times,
            // and scheduler times. The nested WorkingTime is counted in none of the four.
            BaseTimeInterval[] times = { new OperationTime(), new Stop { StoppageId = stopId }, new OverTime(), new WorkcenterSchedulerTime(), new WorkingTime() };
            foreach (BaseTimeInterval t in times)
                wt.AddOriginTime(t);
            wt.AddOriginTime(new Stop { StoppageId = Guid.NewGuid() });
            Assert.Equal(new[] { 1, 2, 1, 1 }, new[] { wt.OprTimes.Count, wt.StpTimes.Count, wt.UsrTimes.Count, wt.WrkSchedTimes.Count });
            // Cloned before any removal so that the copy can show it keeps its own two stops.
            WorkingTime copy = (WorkingTime)wt.Clone();

            // Stops are removed by StoppageId, so only the matching one goes. The new
            // OperationTime removes the stored one, and an Absence with a fresh id removes
            // nothing.
            wt.RemoveOriginTime(new Stop { StoppageId = stopId });
            wt.RemoveOriginTime(new OperationTime());
            wt.RemoveOriginTime(new Absence { PresenceId = Guid.NewGuid() });
            Assert.Equal(new[] { 0, 1, 1, 1 }, new[] { wt.OprTimes.Count, wt.StpTimes.Count, wt.UsrTimes.Count, wt.WrkSchedTimes.Count });
            Assert.NotEqual(stopId, wt.StpTimes[0].StoppageId);
            Assert.Equal(2, copy.StpTimes.Count);
        }

        [Theory]
        [InlineData("22.00 : 06.00", 3, "2024-03-10 22:00", "2024-03-11 06:00")]
        [InlineData("22.00 : 06.00", 23, "2024-03-11 22:00", "2024-03-12 06:00")]
        [InlineData("06.00 : 14.00", 3, "2024-03-11 06:00", "2024-03-11 14:00")]
        [InlineData("no shift", 3, "2024-03-11 03:00", "2024-03-11 03:00")]
        public void PresenceTakesTheShiftWindowAroundTheServerDate(string shift, int hour, string start, string end)
        {
            // The shift text is split at " : " into start and end; "no shift" gives one part and
            // an empty end.
            string[] se = shift.Split(new[] { " : " }, StringSplitOptions.None);
            UserShiftPres pres = new UserShiftPres();
            // At 3:00, a 22:00–06:00 shift is the one that began the night before; at 23:00, it is
            // the one starting that evening. A day shift stays on the same date, and an unparsable
            // shift leaves start and end at the given time.
            pres.SetShiftSelected(new Shift(Guid.NewGuid(), 1, se[0], se.Length > 1 ? se[1] : "", "", "", true, "", ""), new DateTime(2024, 3, 11, hour, 0, 0));
            Assert.Equal(DateTime.Parse(start), pres.StartShiftSelect);
            Assert.Equal(DateTime.Parse(end), pres.EndShiftSelect);
        }
    }
}
