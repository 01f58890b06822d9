/*
 * Checks the derived figures of the report entities: shift budgets multiplied by scheduled shifts,
 * production percentages and leftovers, material speeds, and batch quantities scaled to a stock
 * quantity. Each test builds an entity from literal values and compares its computed properties
 * with the expected numbers.
 */
using System;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Base.Report;
using Evmelia.ObroBex.Entities.Base.Users;
using Evmelia.ObroBex.Entities.BI;
using Evmelia.ObroBex.Entities.ProductionOrder.CPT;
using Evmelia.ObroBex.Entities.Report;
using Evmelia.ObroBex.Entities.Users;
using Xunit;

namespace EvmeLia.Tests.Core2
{
    public class ReportTests
    {
        [Fact]
        public void ShiftBudgetReportMultipliesTheBudgetsByTheScheduledShifts()
        {
            // Traced through the asserts: 100.4 × 3 shifts = 301.2, which rounds to 301, and 150 ×
            // 3 = 450; a production weight of 320 reaches the first total but not the second.
            WorkcenterShiftBudget budget = new WorkcenterShiftBudget { Budget1 = 100.4m, Budget2 = 150, Shift = new Shift(Guid.NewGuid(), 1, "06.00", "14.00", "", "", true, "", "") };
            WorkcenterShiftBudgetReport report = new WorkcenterShiftBudgetReport(budget, default(BudgetReportDataRangeType), "WC1")
            {
                NumberOfShiftScheduled = 3, ProductionWeigth = 320, StopTime = new TimeSpan(1, 2, 30, 5)
            };
            Assert.Equal(301.2m, report.TotalBudget1);
            Assert.Equal(301m, report.TotalBudget1Rounded);
            Assert.Equal(450m, report.TotalBudget2);
            Assert.True(report.Budget1Reached);
            Assert.False(report.Budget2Reached);
            Assert.Equal("06.00 : 14.00", report.ShiftString);
            // TimeSpan(1, 2, 30, 5) is 1 day, 2 hours, 30 minutes and 5 seconds, and it prints
            // unpadded as "1:2:30:5".
            Assert.Equal("1:2:30:5", report.StopTimeInString);
            // A report without a budget is expected to give a total of 0 rather than fail.
            Assert.Equal(0m, new WorkcenterShiftBudgetReport(null, default(BudgetReportDataRangeType), "WC1").TotalBudget1);
        }

        [Fact]
        public void ProductionReportsGivePercentagesAndRests()
        {
            // Percentage is 45 / 50 = 90, Total is 45 produced + 3 scraps = 48, and RestTubes is
            // 100 − 60 good − 5 scrap = 35.
            ProdConsReport prodCons = new ProdConsReport { Quantity = 50, Produced = 45, Scraps = 3, MaxTubes = 100, GoodTubes = 60, ScrapTubes = 5 };
            Assert.Equal(90m, prodCons.Percentage);
            Assert.Equal(48m, prodCons.Total);
            Assert.Equal(35, prodCons.RestTubes);

            // (200 − 175) / 200 = 12.5 %; with no consumed quantity the percentage is 0 instead of
            // a division by zero.
            Assert.Equal(12.5m, new DaylyProductionReport { ConsumedQuantity = 200, ProducedQuantity = 175 }.DifferencePercent);
            Assert.Equal(0m, new DaylyProductionReport { ProducedQuantity = 175 }.DifferencePercent);

            // The expected values are the quotients rounded to whole numbers: 1000 / 30 ≈ 33.3
            // gives 33 and 50 / 30 ≈ 1.67 gives 2.
            Assert.Equal(33d, new MaterialSpeed { Kg = 1000, pcs = 50, NetMin = 30 }.KgPerMinute);
            Assert.Equal(2d, new MaterialSpeed { Kg = 1000, pcs = 50, NetMin = 30 }.PiecesPerMinute);
            // Without net minutes the speed is expected to be 0.
            Assert.Equal(0d, new MaterialSpeed { Kg = 1000 }.KgPerMinute);
        }

        /// <summary>
        /// Each case gives the stock as half of the batch in a different unit (500 of 1000 kg, 100
        /// of 200 m, 5 of 10 pieces), so every unit leads to the same halved batch.
        /// </summary>
        [Theory]
        [InlineData(UnitOfMeasure.Kg, 500)]
        [InlineData(UnitOfMeasure.Meters, 100)]
        [InlineData(UnitOfMeasure.Pieces, 5)]
        public void NormalizeQuantitiesScalesTheBatchToTheStockQuantity(UnitOfMeasure stockUM, int stockQ)
        {
            BatchField batch = new BatchField();
            batch.NormalizeQuantities(1000, 200, 10, stockUM, stockQ);
            Assert.Equal(100m, batch.Meters);
            Assert.Equal(5, batch.Pieces);
            Assert.Equal(500m, batch.Weight);
        }
    }
}
