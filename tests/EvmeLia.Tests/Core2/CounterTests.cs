/*
 * Tests Count, a formatted progressive counter. NextValue reads ActualValue according to
 * FormatString, advances the progressive part and restarts it when its ResetEvent is crossed,
 * which can be a new day, month or year, or passing ProgrMaxValue. Without an argument, NextValue
 * uses the server time that ServerDateTime.Init supplies, here a FixedClock.
 */
using System;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Counter;
using Xunit;

namespace EvmeLia.Tests.Core2
{
    public class CounterTests
    {
        private static Count Counter(string format, Count.ResetEvent reset, string actual, string fix = null, uint max = 0)
        {
            return new Count { FormatString = format, ProgrResetEvent = reset, ActualValue = actual, FixValue = fix, ProgrMaxValue = max };
        }

        [Fact]
        public void NextValueCountsOnWithinTheMonthAndRestartsInTheNext()
        {
            ServerDateTime.Init(new FixedClock { Now = new DateTime(2024, 3, 20) });
            // ActualValue is the last value issued; NextValue returns the counter holding the next
            // one.
            Count count = Counter("yyyymmpppp", Count.ResetEvent.Month, "2024030007");
            Assert.Equal("2024030008", count.NextValue().ActualValue);
            // In April the month part becomes 04 and the progressive part restarts at 0001.
            Assert.Equal("2024040001", count.NextValue(new DateTime(2024, 4, 1)).ActualValue);
        }

        [Fact]
        public void OrdinalDayCounterRestartsOnTheNextServerDay()
        {
            FixedClock clock = new FixedClock { Now = new DateTime(2024, 3, 20) };
            ServerDateTime.Init(clock);
            // "ooo" is the day of the year: 20 March 2024 is day 080 (31 + 29 + 20), so the next
            // day becomes 081 and the count restarts at 01.
            Count count = Counter("yyooopp", Count.ResetEvent.Day, "2408005");
            Assert.Equal("2408006", count.NextValue().ActualValue);
            clock.Now = new DateTime(2024, 3, 21);
            Assert.Equal("2408101", count.NextValue().ActualValue);
        }

        /// <summary>
        /// 1 April 2024 is day 092. A Year reset keeps counting from March into April, but a 2023
        /// value restarts at 0001. With max 999, COIL24999 wraps to 001. The ff positions come out
        /// as "BD" although FixValue is "BD-X".
        /// </summary>
        [Theory]
        [InlineData("yyyymmddpp", Count.ResetEvent.Day, "2024032007", "", 0u, "2024040101")]
        [InlineData("yyooopp", Count.ResetEvent.Day, "2408005", "", 0u, "2409201")]
        [InlineData("yyyymmpppp", Count.ResetEvent.Year, "2024030007", "", 0u, "2024040008")]
        [InlineData("yyyymmpppp", Count.ResetEvent.Year, "2023120007", "", 0u, "2024040001")]
        [InlineData("ffyypppp", Count.ResetEvent.Number, "BD240005", "BD-X", 9u, "BD240006")]
        [InlineData("ffffyyppp", Count.ResetEvent.Number, "COIL24999", "COIL", 999u, "COIL24001")]
        public void NextValueResetsOnItsEvent(string format, Count.ResetEvent reset, string actual, string fix, uint max, string expected)
        {
            Assert.Equal(expected, Counter(format, reset, actual, fix, max).NextValue(new DateTime(2024, 4, 1)).ActualValue);
        }
    }
}
