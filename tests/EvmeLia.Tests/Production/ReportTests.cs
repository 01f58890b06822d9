/*
 * Checks the arithmetic and lookups of production report entities by building each object in
 * memory and asserting its derived values. The tests cover balance weights in kilograms and tons
 * after a DataContractSerializer round trip, and a seconds total split into days, hours and
 * minutes. They also cover defect totals looked up by code, monthly batch counts summed into a
 * year, and defect positions mirrored along the batch length. No test shares state with another.
 */
using System.IO;
using System.Runtime.Serialization;
using Evmelia.ObroBex.Entities;
using Evmelia.ObroBex.Entities.ProductionOrder.Balance;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;
using Evmelia.ObroBex.Entities.ProductionOrder.Defects;
using Xunit;

namespace EvmeLia.Tests.Production
{
    public class ReportTests
    {
        [Fact]
        public void BalanceKeepsItsKilogramsThroughTheServiceContract()
        {
            // Weights are in kilograms. The Ton properties asserted below are these values divided
            // by 1000 and rounded to two decimals, so 12346 becomes 12.35.
            BalanceY sent = new BalanceY { Year = 2024, ProducedWeight = 12346, ConsumedWeight = 15000, ScrapWeight = 660 };
            DataContractSerializer dcs = new DataContractSerializer(typeof(BalanceY));
            MemoryStream stream = new MemoryStream();
            dcs.WriteObject(stream, sent);
            // Rewinds the stream so ReadObject starts at the serialized document rather than at
            // the end where WriteObject left it.
            stream.Position = 0;
            BalanceY got = (BalanceY)dcs.ReadObject(stream);

            Assert.Equal(new[] { 12346m, 15000m, 660m }, new[] { got.ProducedWeight, got.ConsumedWeight, got.ScrapWeight });
            Assert.Equal(new[] { 12.35m, 15m, 0.66m }, new[] { got.ProducedWeightTon, got.ConsumedWeightTon, got.ScrapWeightTon });
            // Setting a ton value writes back the kilogram value: 1.5 t gives 1500 kg.
            got.ScrapWeightTon = 1.5m;
            Assert.Equal(1500m, got.ScrapWeight);
        }

        [Fact]
        public void StockTimeSplitsIntoDaysHoursAndMinutes()
        {
            // 90061 seconds is 86400 (one day) plus 3600 (one hour) plus 60 (one minute) plus a
            // leftover second that none of the three asserted parts shows.
            BaseStockBatchTime time = new BaseStockBatchTime { Totaltime = 90061 };
            Assert.Equal(new[] { 1, 1, 1 }, new[] { time.Days, time.Hours, time.Minutes });
        }

        [Fact]
        public void DefectReportFindsAndTotalsItsDefects()
        {
            DefectReport report = new DefectReport { Annual = new EntityCollection<DefectTotal> { new DefectTotal { Code = "D1", Total = 3 }, new DefectTotal { Code = "D2", Total = 4 } } };
            Assert.Equal((ushort)4, report.GetDefectTotal(report.Annual, "D2").Total);
            // An unknown code gives null, not an entry with a zero total.
            Assert.Null(report.GetDefectTotal(report.Annual, "D9"));
            // The annual total is 3 + 4. March is never filled here and totals 0.
            Assert.Equal(7, report.TotatAnnual);
            Assert.Equal(0, report.TotatMarch);
        }

        [Fact]
        public void YearProductionAddsUpItsMonths()
        {
            YearBatchProduction year = new YearBatchProduction { Months = new EntityCollection<MonthBatchProduction> { new MonthBatchProduction { Mounth = 1, Good = 45, Rework = 5, Processed = 50 }, new MonthBatchProduction { Mounth = 2, Good = 30, Rework = 0, Processed = 50 } } };
            // GoodPerc is Good over Processed as a percentage, so 45/50 gives 90. A month with
            // nothing processed gives 0 rather than dividing by zero.
            Assert.Equal(90m, year.Months[0].GoodPerc);
            Assert.Equal(0m, new MonthBatchProduction().GoodPerc);
            Assert.Equal(new ushort[] { 75, 5, 100 }, new[] { year.TotalGood, year.TotalRework, year.TotalProcessed });
            Assert.Equal(75m, year.TotalGoodPerc);
            // Months are found by their Mounth number, and a month not in the collection gives
            // null.
            Assert.Equal(30, year.GetMonthBatchProduction(2).Good);
            Assert.Null(year.GetMonthBatchProduction(3));
        }

        [Theory]
        [InlineData(100, 250, false, 750, 900)]
        [InlineData(100, 1200, false, 0, 900)]
        [InlineData(0, 250, true, 750, 1000)]
        [InlineData(0, 0, false, 0, 0)]
        [InlineData(null, null, true, 0, 1000)]
        public void DefectPositionsAreMirroredOnTheBatchLength(int? from, int? to, bool all, int fromRev, int toRev)
        {
            BatchDefect defect = new BatchDefect { BatchMeters = 1000, PositionFromX = from, PositionToX = to, PositionAll = all };
            // Each row gives 1000 minus each end, with the ends swapped, so 100–250 becomes
            // 750–900. A to-position past the length brings the mirrored from down to 0. 0–0
            // without PositionAll stays 0–0. PositionAll gives a mirrored end of 1000 even when
            // both positions are null.
            Assert.Equal(fromRev, defect.PositionFromXRev);
            Assert.Equal(toRev, defect.PositionToXRev);
        }
    }
}
