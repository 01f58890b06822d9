/*
 * Checks how e-laser measurement strings are parsed into per-point measures and diameter
 * statistics. It also checks how an order's tubes are sorted into good, not good and not measured,
 * using each tube's ToleranceDown and ToleranceUp. The Tube helper builds a tube with default
 * tolerances of 9.8 and 10.4.
 */
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.QualityCheck.Elaser;
using Xunit;

namespace EvmeLia.Tests.Quality
{
    public class ElaserTests
    {
        private static ElaserTube Tube(string measurement, double down = 9.8, double up = 10.4) =>
            new ElaserTube { ToleranceDown = down, ToleranceUp = up, Measurement = measurement };

        [Fact]
        public void OrderTubesAreSortedIntoGoodBadAndNotMeasured()
        {
            // Each <...> group holds diameter, eccentricity, angle and position. A comma decimal
            // such as 10,3 is read as 10.3.
            ElaserTube good = Tube("<10.1;0.1;0;100><10,3;0.2;90;200><9.9;0;180;300>");
            ElaserTube bad = Tube("<10.6;0;0;100><10.2;0;90;200>");
            ElaserTube none = Tube("");
            // The fourth tube, a single reading of 10, is also within tolerance, which makes two
            // good tubes.
            ElaserPoTube po = new ElaserPoTube("PO1", "TB1", new List<ElaserTube> { good, bad, none, Tube("<10;0;0;1>") });

            Assert.Equal(new[] { 2, 1, 1 }, new[] { po.GoodTube.Count, po.NotGoodTube.Count, po.NotMesureTube.Count });
            Assert.Same(bad, po.NotGoodTube[0]);
            // Min and Max span all readings of the good tubes. Med is 10.05, the mean of the two
            // tubes' medians 10.1 and 10.0.
            Assert.Equal(new[] { 9.9, 10.3, 10.05 }, new[] { po.GoodtubeDiamRang.Min, po.GoodtubeDiamRang.Max, po.GoodtubeDiamRang.Med });
            Assert.Equal(new[] { 10.2, 10.6, 10.4 }, new[] { po.NotgoodtubeDiamRang.Min, po.NotgoodtubeDiamRang.Max, po.NotgoodtubeDiamRang.Med });
            // An empty group reports 0 for all three values instead of failing.
            Assert.Equal(new[] { 0.0, 0, 0 }, new[] { po.NotmesuretubeDiamRang.Min, po.NotmesuretubeDiamRang.Max, po.NotmesuretubeDiamRang.Med });

            po.Tubes = new List<ElaserTube> { bad };                        // a new list clears the previous sorting
            Assert.Equal(new[] { 0, 1, 0 }, new[] { po.GoodTube.Count, po.NotGoodTube.Count, po.NotMesureTube.Count });
            Assert.Equal(0, po.GoodtubeDiamRang.Max);
        }

        [Fact]
        public void MeasurementTextGivesDiametersOvalityAndIssue()
        {
            ElaserTube tube = Tube("<10.1;0.1;0;100><10,3;0.2;90;200><9.9;0;180;300>");
            // One measure is created per <...> group.
            Assert.Equal(3, tube.ElaserMeasureList.Count);
            Assert.Equal(new[] { 0.2, 90, 200 }, new[] { tube.ElaserMeasureList[1].Eccentricity, tube.ElaserMeasureList[1].Angle, tube.ElaserMeasureList[1].Position });
            // DiameterMed is the mean of the three readings, (10.1 + 10.3 + 9.9) / 3 = 10.1.
            // Ovality is max minus min, 10.3 − 9.9 = 0.4.
            Assert.Equal(new[] { 9.9, 10.3, 10.1, 0.4 }, new[] { tube.DiameterMin, tube.DiameterMax, tube.DiameterMed, tube.Ovality });
            // Issue is 1 while all diameters lie within tolerance. Lowering ToleranceUp below the
            // 10.3 reading turns it to -1 without re-parsing the measurement.
            Assert.Equal(1, tube.Issue);
            tube.ToleranceUp = 10.2;
            Assert.Equal(-1, tube.Issue);
            Assert.Equal(new[] { 0.0, 0, 0 }, new[] { Tube("").DiameterMin, Tube("").DiameterMax, Tube("").DiameterMed });
        }
    }
}
