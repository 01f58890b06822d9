/*
 * Checks that ProcessImprovement derives Cp and Cpk from its limits, mean and standard deviation,
 * and that an Instance counts numeric measures across its samples. Each sample built by S carries
 * one text LINE measure used as the filter plus numeric diameters. Counting results depend on
 * which values qualify and on how a Min sample is paired with the Max sample taken at the same
 * time.
 */
using System;
using Evmelia.ObroBex.Entities.XR;
using Evmelia.ObroBex.Entities.XR.ApplicationEnums;
using Xunit;

namespace EvmeLia.Tests.XR
{
    public class XrTests
    {
        private static readonly MeasureType Diameter = new MeasureType(1, "D", MeasureTypeDataType.Numeric, "mm", "0.00", 5, 2);
        private static readonly MeasureType Line = new MeasureType(2, "LINE", MeasureTypeDataType.Text, null, null, null, null);

        /// <summary>
        /// The minute sets lastMeasure, so samples built with equal minutes share a timestamp.
        /// </summary>
        private static Sample S(SampleType type, int minute, string line, params int[] diameters)
        {
            Sample s = new Sample { sampleType = type, lastMeasure = new DateTime(2024, 3, 11, 10, minute, 0) };
            s.AddMeasure(new Measure { mType = Line, textValue = line });
            foreach (int d in diameters) s.AddMeasure(new Measure { mType = Diameter, numericValue = d });
            return s;
        }

        /// <summary>
        /// Worked first row: Cp = (10.5 − 9.5) / (6 × 0.1) = 1.667, and Cpk = min(10.5 − 10.1, 10.1
        /// − 9.5) / (3 × 0.1) = 1.333. A mean below LSL makes Cpk negative.
        /// </summary>
        [Theory]
        [InlineData(10.5, 9.5, 10.1, 0.1, 1.667, 1.333)]
        [InlineData(10.5, 9.5, 10.0, 0.1, 1.667, 1.667)]
        [InlineData(10.5, 9.5, 9.4, 0.1, 1.667, -0.333)]
        public void CapabilityIndexes(double usl, double lsl, double mean, double sigma, double cp, double cpk)
        {
            ProcessImprovement pi = new ProcessImprovement { USL = usl, LSL = lsl, Average = mean, StdDev = sigma };
            Assert.Equal(cp, pi.Cp, 3);
            Assert.Equal(cpk, pi.Cpk, 3);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void MeasuresAreCountedForTheFilteredSamplesAndTheirPair(bool pairFirst)
        {
            // Qualifying diameters: min has 10 and 11, max has 12, and other has 9, for a total of
            // 4.
            Sample min = S(SampleType.Min, 0, "A", 10, 0, 11), max = S(SampleType.Max, 0, "B", 12), other = S(SampleType.ND, 5, "C", 9);
            Instance instance = new Instance();
            // Swapping the insertion order shows that pairing does not depend on which sample is
            // added first.
            instance.AddSample(pairFirst ? max : min);
            instance.AddSample(pairFirst ? min : max);
            instance.AddSample(other);

            Assert.Equal(2, min.GetTotMeasureNumber);                   // only numeric values above zero count
            Assert.Equal(4, instance.GetTotalMeasureNumber(null, null));
            Assert.Equal(3, instance.GetTotalMeasureNumber("A", Line));   // the Max sample taken at the same time counts too
            Assert.Equal(1, instance.GetTotalMeasureNumber("C", Line));   // an ND sample has no pair
            Assert.Equal(0, instance.GetTotalMeasureNumber("Z", Line));
            // Empty containers yield zero rather than failing.
            Assert.Equal(0, new Instance().GetTotalMeasureNumber(null, null));
            Assert.Equal(0, new Sample().GetTotMeasureNumber);
        }
    }
}
