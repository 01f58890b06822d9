/*
 * Checks the statistics that both sample converters write into a batch sample and how they convert
 * the sample grid to and from XML. It also covers the sample key and the ElMath helpers for the
 * normal distribution, standard deviation and bounded counting. A sample is a two-column grid of
 * position and measure, and BuildReport fills the sample's own statistic properties in place. Both
 * converter types run through the same theories, so they must agree.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.DWH.ApplicationEnums;
using Evmelia.ObroBex.Entities.DWH.DP;
using Evmelia.ObroBex.Entities.Recipe.ApplicationEnums;
using Xunit;
using Statistics = Evmelia.ObroBex.Entities.ElMath.ElMath;

namespace EvmeLia.Tests.Core2
{
    public class SampleReportTests
    {
        /// <summary>
        /// Column 0 holds the position (0, 1, 2, …) and column 1 holds the measure, so the
        /// positions double as lengths along the batch.
        /// </summary>
        private static DPBatchSample Sample(double nominal, params double[] measures)
        {
            double[,] samples = new double[measures.Length, 2];
            for (int i = 0; i < measures.Length; i++)
            {
                samples[i, 0] = i;
                samples[i, 1] = measures[i];
            }
            return new DPBatchSample { Samples = samples, Nominal = nominal, EntityType = new RecipeEntityTypeEnum(RecipeEntityType.Batch) };
        }

        [Theory]
        [InlineData(typeof(StandardSampleConverter))]
        [InlineData(typeof(StandardSampleConverter2))]
        public void ReportGivesStatisticsAndLengthsOutOfToleranceAndSurvivesXml(Type converterType)
        {
            ISampleConverter converter = (ISampleConverter)Activator.CreateInstance(converterType);
            // With nominal 2 and tolerances of 0.1 the band is 1.9 to 2.1: 2.2 lies above it, 1.7
            // lies below it and the three readings of 2.0 lie inside it.
            DPBatchSample sample = Sample(2, 2.0, 2.2, 2.0, 1.7, 2.0);
            converter.BuildReport(sample, 0.1, 0.1);

            Assert.Equal(2.2, sample.Maximun);
            Assert.Equal(1.7, sample.Minimun);
            Assert.Equal(1.98, sample.Average, 6);
            Assert.Equal(0.17889, sample.StandardDeviation, 5);
            // The length runs from the first position to the last, 4 − 0 = 4, and the lengths
            // above, below and inside the band add up to that 4.
            Assert.Equal(4, sample.Length);
            Assert.Equal(1.0, sample.LengthOutUpToll, 6);
            Assert.Equal(4.0 / 3, sample.LengthOutDownToll, 6);
            Assert.Equal(5.0 / 3, sample.LengthInToll, 6);
            Assert.Equal(new[] { 2.2, 1.7, 2.0 }, new[] { sample.AverageOutUpToll, sample.AverageOutDownToll, sample.AverageInToll });
            // Converting to XML and back is expected to give the same grid.
            Assert.Equal(sample.Samples, converter.ToArray(converter.ToXml((object)sample)));
        }

        [Theory]
        [InlineData(typeof(StandardSampleConverter))]
        [InlineData(typeof(StandardSampleConverter2))]
        public void WithoutNominalAndTolerancesNoLengthIsOutOfTolerance(Type converterType)
        {
            ISampleConverter converter = (ISampleConverter)Activator.CreateInstance(converterType);
            // With no nominal or tolerances there is no band, so the lengths stay NaN while the
            // average (1 + 3) / 2 = 2 is still computed.
            DPBatchSample sample = Sample(double.NaN, 1, 3);
            converter.BuildReport(sample, double.NaN, double.NaN);
            Assert.True(double.IsNaN(sample.LengthOutUpToll) && double.IsNaN(sample.LengthInToll));
            Assert.Equal(2, sample.Average);
            // A sample with no measures converts to null XML, and null XML converts to a null
            // array.
            Assert.Null(converter.ToXml(Sample(2)));
            Assert.Null(converter.ToArray(null));
        }

        [Fact]
        public void SpeedAverageSkipsTheStandingSamples()
        {
            // As a speed in metres per minute, the reading of 0 counts as standing and is left
            // out, so the average is (10 + 20) / 2 = 15 instead of 10.
            DPBatchSample sample = Sample(double.NaN, 0, 10, 20);
            sample.UM = UnitOfMeasure.MetersPerMinutes;
            new StandardSampleConverter2().BuildReport(sample, double.NaN, double.NaN);
            Assert.Equal(15, sample.Average);
        }

        [Fact]
        public void SampleKeyJoinsWorkcenterEntityMachineNameAndType()
        {
            // The key joins workcenter, entity type, entity, machine, name and measure type; both
            // type names appear in upper case.
            DPBatchSample sample = Sample(2, 1);
            sample.Workcenter = "W1";
            sample.Entity = "B1";
            sample.Machine = "M1";
            sample.Name = "Thk";
            sample.Type = DPMeasureType.Speed;
            Assert.Equal("W1BATCHB1M1ThkSPEED", sample.SampleKey);
        }
    }

    public class ElMathTests
    {
        [Fact]
        public void NormalDistributionAndStandardDeviation()
        {
            // The standard normal cumulative distribution at ±1.96 is about 0.975 and 0.025,
            // compared to 4 decimals.
            Assert.Equal(0.975, Statistics.DistribNormStandard(1.96), 4);
            Assert.Equal(0.025, Statistics.DistribNormStandard(-1.96), 4);
            // These values have mean 5 and squared deviations summing to 32, and √(32 / 7) ≈
            // 2.13809, so the divisor is n − 1; a single value gives 0.
            Assert.Equal(2.13809, Statistics.DevStd(new List<double> { 2, 4, 4, 4, 5, 5, 7, 9 }), 5);
            Assert.Equal(0, Statistics.DevStd(new List<double> { 5 }));
        }

        /// <summary>
        /// The cases show the lower bound is exclusive and the upper bound inclusive: (0, 5] holds
        /// 1, 2 and 5, and (2, 7] holds only 5 and 6. Swapped bounds count the same as ordered
        /// ones.
        /// </summary>
        [Theory]
        [InlineData(0, 5, 3)]
        [InlineData(5, 0, 3)]
        [InlineData(2, 7, 2)]
        [InlineData(0, 0, 0)]
        public void ContaValoreCountsWithinTheGivenBounds(int min, int max, int expected)
        {
            List<decimal> values = new List<decimal> { 1, 2, 5, 6, 9 };
            Assert.Equal(expected, Statistics.ContaValore(values, min, max));
        }
    }
}
