/*
 * Checks how a shift's "HH.mm : HH.mm" text becomes concrete start and end times around a
 * reference moment. It covers night shifts that cross midnight, and how a workcenter schedule
 * dates a shift and numbers its week.
 */
using System;
using Evmelia.ObroBex.Entities.Base.Users;
using Evmelia.ObroBex.Entities.Users;
using Xunit;

namespace EvmeLia.Tests.Core2
{
    public class ShiftTests
    {
        /// <summary>
        /// This shift runs from 22.00 to 06.00, across midnight.
        /// </summary>
        private static readonly Shift Night = new Shift(Guid.NewGuid(), 3, "22.00", "06.00", "", "", true, "", "");

        [Fact]
        public void NightShiftSpansMidnightFromTheEveningBefore()
        {
            DateTime start, end;
            // At 03:00 on the 11th the current night shift is the one that began at 22:00 on the
            // 10th. FullTimeRange is 8 hours, and EndTimeSpan is 1 day 6 hours because the end
            // falls on the next day.
            Assert.True(Shift.GetShiftDT(Night.ShiftInString, new DateTime(2024, 3, 11, 3, 0, 0), out start, out end));
            Assert.Equal(new DateTime(2024, 3, 10, 22, 0, 0), start);
            Assert.Equal(new DateTime(2024, 3, 11, 6, 0, 0), end);
            Assert.Equal("22.00 : 06.00", Night.ShiftInString);
            Assert.Equal(TimeSpan.FromHours(8), Night.FullTimeRange);
            Assert.Equal(new TimeSpan(1, 6, 0, 0), Night.EndTimeSpan);
        }

        /// <summary>
        /// A day shift at 10:00 stays on the same day; a night shift at 23:00 on the 11th runs to
        /// 06:00 on the 12th.
        /// </summary>
        [Theory]
        [InlineData("06.00 : 14.00", 10, 11, 6, 11, 14)]
        [InlineData("22.00 : 06.00", 23, 11, 22, 12, 6)]
        public void GetShiftDTPlacesTheShiftAroundTheReferenceTime(string shift, int refHour, int startDay, int startHour, int endDay, int endHour)
        {
            DateTime start, end;
            Assert.True(Shift.GetShiftDT(shift, new DateTime(2024, 3, 11, refHour, 0, 0), out start, out end));
            Assert.Equal(new DateTime(2024, 3, startDay, startHour, 0, 0), start);
            Assert.Equal(new DateTime(2024, 3, endDay, endHour, 0, 0), end);
        }

        [Theory]
        [InlineData("")]
        [InlineData("22.00")]
        [InlineData("22 : 06")]
        public void GetShiftDTRefusesAnUnreadableShift(string shift)
        {
            DateTime start, end;
            Assert.False(Shift.GetShiftDT(shift, new DateTime(2024, 3, 11), out start, out end));
        }

        [Fact]
        public void ScheduledNightShiftEndsTheNextDay()
        {
            // The schedule's date plus the shift start gives 22:00 on 11 March, and the end moves
            // to the next day. 11 March 2024 is in week 11, moving the start to 1 January gives
            // week 1, and without a shift ToDate is null.
            WorkcenterShiftSchedul schedul = new WorkcenterShiftSchedul { Date = new DateTime(2024, 3, 11), WorkcenterShift = new WorkcenterShift(Night) };
            Assert.Equal(new DateTime(2024, 3, 11, 22, 0, 0), schedul.FromDate);
            Assert.Equal(new DateTime(2024, 3, 12, 6, 0, 0), schedul.ToDate);
            Assert.Equal(11, schedul.NumberOfWeek);

            schedul.SetFromDate(new DateTime(2024, 1, 1, 22, 0, 0));
            Assert.Equal(1, schedul.NumberOfWeek);
            Assert.Null(new WorkcenterShiftSchedul().ToDate);
        }
    }
}
