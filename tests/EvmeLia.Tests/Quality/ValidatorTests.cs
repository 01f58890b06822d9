/*
 * Checks the numeric validators of quality largenesses. Init picks the nominal value and limits,
 * in priority order, from manual values, largeness defaults, order features and a tolerance-table
 * lookup. The tests also check how each validator type derives its outer band and judges samples.
 * Initializer carries the order, largeness, lookup delegate and samples that Init reads, while
 * Largeness builds a numeric largeness whose middle, min and max features name the order features
 * it uses.
 */
using System;
using System.Collections.Generic;
using Evmelia.ObroBex.Entities.ApplicationEnums;
using Evmelia.ObroBex.Entities.Features;
using Evmelia.ObroBex.Entities.ProductionOrder.PO;
using Evmelia.ObroBex.Entities.QualityCheck;
using Evmelia.ObroBex.Entities.QualityCheck.ApplicationEnums;
using Evmelia.ObroBex.Entities.QualityCheck.Template;
using Evmelia.ObroBex.Entities.QualityCheck.Validators;
using Xunit;
using Tol = Evmelia.ObroBex.Entities.QualityCheck.Tollerance.Tollerance;

namespace EvmeLia.Tests.Quality
{
    public class ValidatorTests
    {
        /// <summary>
        /// GetInstance returns an initializer for another largeness that shares this one's order,
        /// lookup and samples.
        /// </summary>
        private class Initializer : IValidatorInitializer
        {
            public OperationSaleOrder Order { get; set; }
            public LargenessNumeric Largeness { get; set; }
            public TolTableLookUp TolTableLookUpProc { get; set; }
            public IList<SampleBase> Samples { get; set; }
            /// <summary>
            /// IsReinit is false in every test.
            /// </summary>
            public bool IsReinit { get { return false; } }
            public IValidatorInitializer GetInstance(LargenessNumeric l) { return new Initializer { Order = Order, Largeness = l, TolTableLookUpProc = TolTableLookUpProc, Samples = Samples }; }
        }

        /// <summary>
        /// Both the repository name and the language code are the enum member's name.
        /// </summary>
        private static FeatureRepository<FeatureCode> Repo(FeatureCode key) =>
            new FeatureRepository<FeatureCode>(key.ToString()) { Key = key, Type = FeatureType.Numeric, LngFeatureCode = key.ToString() };

        private static void Set(OperationSaleOrder o, FeatureCode key, object value, FeatureType type = FeatureType.Numeric) =>
            o.Features.Add(new Feature<FeatureCode>(new FeatureDefinition<FeatureCode> { FeatureKey = key, DbName = key.ToString(), Type = type }, value));

        /// <summary>
        /// Unset values default to 0, which several validators treat as not measured.
        /// </summary>
        private static NumericSample S(double v1, double v2 = 0, double v3 = 0, double v4 = 0, double v5 = 0) =>
            new NumericSample { Value1 = v1, Value2 = v2, Value3 = v3, Value4 = v4, Value5 = v5 };

        private static LargenessNumeric Largeness(BaseValidator v, FeatureCode mid = FeatureCode.Diameter) =>
            (LargenessNumeric)new LargenessTemplate("OD", LargenessType.Numeric)
            {
                Validator = v, MiddleFeature = Repo(mid),
                MinFeature = Repo(FeatureCode.OutsideDiameterToleranceAtTubeEndMin), MaxFeature = Repo(FeatureCode.OutsideDiameterToleranceAtTubeEndMax)
            }.CreateInstance();

        // Order: diameter 10 (and thickness 3) under norm "EN"; the tolerance table gives -0.25/+0.25 mm, or -10/+10 % for welding thickness.
        private static Initializer Init(LargenessNumeric l, IList<SampleBase> samples = null)
        {
            OperationSaleOrder order = new OperationSaleOrder("PO1", "10");
            Set(order, FeatureCode.Norm, "EN", FeatureType.Char);
            Set(order, FeatureCode.Diameter, 10);
            Set(order, FeatureCode.Thickness, 3);
            // Any norm other than EN gives null, meaning no table row. The WEILDING_THICKNESS
            // feature selects the percentage row, and every other feature gets ±0.25 mm.
            TolTableLookUp lookUp = (norm, feature, mid) => norm != "EN" ? null : feature == "WEILDING_THICKNESS"
                ? new Tol { TolleranceDown = -10, TolleranceDownMode = "%", TolleranceUp = 10, TolleranceUpMode = "%" }
                : new Tol { TolleranceDown = -0.25, TolleranceDownMode = "mm", TolleranceUp = 0.25, TolleranceUpMode = "mm" };
            return new Initializer { Order = order, Largeness = l, TolTableLookUpProc = lookUp, Samples = samples };
        }

        [Fact]
        public void InitTakesLimitsFromOrderAndToleranceTableThenJudgesSamples()
        {
            LargenessNumeric l = Largeness(new SimpleValidator());
            l.Validator.Init(Init(l));
            // Diameter 10 with ±0.25 mm from the table gives limits of 9.75 and 10.25.
            Assert.Equal(new[] { 9.75, 10, 10.25 }, new[] { l.LimitDown, l.NominalValue, l.LimitUp });
            // 10.5 and 9.5 pass although they lie outside 9.75–10.25, because samples are judged
            // against the wider band of 9 to 11. 11.5 falls outside that band.
            Assert.True(l.Validator.IsSampleValid(S(10.5, 9.5)));
            Assert.False(l.Validator.IsSampleValid(S(10, 11.5)));
        }

        [Theory]
        [InlineData(1, 9.5, 10, 10.5)]   // order tolerance features beat the tolerance table
        [InlineData(2, 11, 12, 13)]      // Largeness default values beat the order
        [InlineData(3, 5, 6, 7)]         // manual limits beat everything
        public void InitPriorityIsManualThenLargenessThenOrderThenTable(int level, double down, double nominal, double up)
        {
            LargenessNumeric l = Largeness(new SimpleValidator());
            Initializer init = Init(l);
            // Tolerance features of 0.5 on each side are set on the order. At level 1 they give
            // 9.5–10.5 in place of the table's ±0.25.
            Set(init.Order, FeatureCode.OutsideDiameterToleranceAtTubeEndMin, 0.5);
            Set(init.Order, FeatureCode.OutsideDiameterToleranceAtTubeEndMax, 0.5);
            // Largeness defaults are used directly as the lower limit, nominal and upper limit.
            if (level >= 2) { l.MinDefValue = 11; l.MiddleDefValue = 12; l.MaxDefValue = 13; }
            // Limits set by hand before Init survive it.
            if (level >= 3) { l.NominalValue = 6; l.LimitDown = 5; l.LimitUp = 7; }
            l.Validator.Init(init);
            Assert.Equal(new[] { down, nominal, up }, new[] { l.LimitDown, l.NominalValue, l.LimitUp });
        }

        [Fact]
        public void WeldingThicknessTakesItsNominalFromTheSlaveAndPercentLimitsFromTheTable()
        {
            LargenessNumeric slave = Largeness(new SimpleValidator(), FeatureCode.Thickness);
            LargenessNumeric l = Largeness(new WeldingThicknessValidator());
            l.SlaveLargeness = slave;
            l.Validator.Init(Init(l, new List<SampleBase> { new NumericSample { Largeness = slave, Value1 = 2 } }));
            // Nominal 2 comes from the slave's sample, and ±10% of it gives 1.8 and 2.2.
            Assert.Equal(new[] { 1.8, 2, 2.2 }, new[] { l.LimitDown, l.NominalValue, l.LimitUp });

            l = Largeness(new WeldingThicknessValidator());
            l.SlaveLargeness = slave;
            l.Validator.Init(Init(l, new List<SampleBase>()));    // no slave samples: the slave's own validator gives 3
            // ±10% of 3 gives 2.7 and 3.3.
            Assert.Equal(new[] { 2.7, 3, 3.3 }, new[] { l.LimitDown, l.NominalValue, l.LimitUp });
        }

        [Fact]
        public void OtherInitsUsePercentDefaultsStripCentreOrTheCustomerSpecification()
        {
            LargenessNumeric l = Largeness(new FixPercentValidator());
            // FixPercentValidator reads the defaults as percentages of the nominal: −5% of 10
            // gives 9.5 and +10% gives 11.
            l.MinDefValue = -5; l.MaxDefValue = 10;
            l.Validator.Init(Init(l));
            Assert.Equal(new[] { 9.5, 10, 11 }, new[] { l.LimitDown, l.NominalValue, l.LimitUp });

            l = Largeness(new StripWidthValidator());
            l.Validator.Init(Init(l));
            // The strip-width limits come out as 10 and 11 around a nominal of 10, so the nominal
            // sits on the lower limit.
            Assert.Equal(new[] { 10, 10, 11.0 }, new[] { l.LimitDown, l.NominalValue, l.LimitUp });

            l = Largeness(new CustSpecValidator());
            Initializer init = Init(l);
            Set(init.Order, FeatureCode.SpecNo, "SPEC", FeatureType.Char);
            l.Validator.Init(init);          // the specification is looked up instead of the norm: no row
            // 999.999 is the value reported when no limit is set.
            Assert.Equal(999.999, l.LimitDown);
            // A SpecNo of "-" falls back to the norm lookup, which gives 9.75 again.
            init.Order.Features.SetItem(FeatureCode.SpecNo, "-");
            l.Validator.Init(init);
            Assert.Equal(9.75, l.LimitDown);
        }

        [Theory]
        [InlineData(typeof(SimpleValidator))]
        [InlineData(typeof(SimpleValidatorTol))]
        [InlineData(typeof(SimpleValidatorNoMinMaxVal))]
        [InlineData(typeof(SimpleValidatorNotZero))]
        public void BandIsFourTimesTheWiderTolerance(Type type)
        {
            BaseValidator v = (BaseValidator)Activator.CreateInstance(type);
            v.NominalValue = 10; v.LimitDown = 9.9; v.LimitUp = 10.2;
            // The band is four times the wider tolerance. max(0.1, 0.2) × 4 = 0.8, so it runs from
            // 9.2 to 10.8. The third argument compares to 9 decimal places.
            Assert.Equal(9.2, v.MinimumValue, 9);
            Assert.Equal(10.8, v.MaximumValue, 9);
            // All five values at 10.5 lie inside 9.2–10.8, while 11 lies outside.
            Assert.True(v.IsSampleValid(S(10.5, 10.5, 10.5, 10.5, 10.5)));
            Assert.False(v.IsSampleValid(S(11)));
            // ValueIsInTollerance uses the inner limits 9.9–10.2, not the band.
            Assert.True(v.ValueIsInTollerance(10.1));
            Assert.False(v.ValueIsInTollerance(10.3));
        }

        [Fact]
        public void ZeroValuesAndUnsetLimits()
        {
            SimpleValidator simple = new SimpleValidator();
            Assert.Equal("", simple.ShowLimitDown);                 // 999.999 means "no limit"
            Assert.Equal(999.999, simple.TolleranceUp);
            simple.NominalValue = 10; simple.LimitDown = 9.9; simple.LimitUp = 10.2;
            Assert.True(simple.IsSampleValid(S(0, 10)));              // 0 = not measured

            SimpleValidatorNotZero notZero = new SimpleValidatorNotZero { NominalValue = 10, LimitDown = 9.9, LimitUp = 10.2 };
            // For this variant a lone 0 fails instead of counting as not measured.
            Assert.False(notZero.IsSampleValid(S(0)));
            Assert.True(notZero.IsSampleValid(S(0, 11, 10), out bool[] results));   // one valid value is enough
            Assert.All(results, Assert.True);
            // A Max-type sample of 20 passes even though it is far above the band.
            Assert.True(notZero.IsSampleValid(new NumericSample { Value1 = 20, Type = MeasurementType.Max }));

            SimpleValidatorNoMinMaxVal noLimits = new SimpleValidatorNoMinMaxVal { NominalValue = 0, LimitDown = 0, LimitUp = 0 };
            // With all limits at 0, this variant accepts any value, while the plain
            // SimpleValidator rejects 123.
            Assert.True(noLimits.IsSampleValid(S(123)));
            Assert.False(new SimpleValidator { NominalValue = 0, LimitDown = 0, LimitUp = 0 }.IsSampleValid(S(123)));
        }

        [Fact]
        public void PercentStripCornerAndAlwaysTrueValidators()
        {
            FixPercentValidator fix = new FixPercentValidator { NominalValue = 10, LimitDown = 9.9, LimitUp = 10.2 };
            // Here each side is widened by four times its own tolerance: 10 − 4 × 0.1 = 9.6 and 10
            // + 4 × 0.2 = 10.8.
            Assert.Equal(new[] { 9.6, 10.8 }, new[] { Math.Round(fix.MinimumValue, 9), Math.Round(fix.MaximumValue, 9) });
            Assert.False(fix.IsSampleValid(S(9.5)));

            StripWidthValidator strip = new StripWidthValidator { NominalValue = 10 };
            // With only a nominal of 10 set, the band runs from 9 to 12.
            Assert.Equal(new[] { 9, 12.0 }, new[] { strip.MinimumValue, strip.MaximumValue });
            Assert.True(strip.IsSampleValid(S(9.5, 11.5)));
            Assert.False(strip.IsSampleValid(S(12.5)));

            CornerRadiousValidator corner = new CornerRadiousValidator { NominalValue = 8, TolleranceDown = 80, TolleranceUp = 125 };   // limits 6.4 and 10
            // The band reaches 3.6 beyond each limit: 6.4 − 3.6 = 2.8 and 10 + 3.6 = 13.6.
            Assert.Equal(new[] { 2.8, 13.6 }, new[] { Math.Round(corner.MinimumValue, 3), Math.Round(corner.MaximumValue, 3) });
            Assert.True(corner.IsSampleValid(S(6.5, 9.9), out bool[] cornerResults));
            Assert.All(cornerResults, Assert.True);
            // Unlike the simple validators, 10.5 fails although it is inside the band, because
            // corner samples are judged against the limits 6.4–10.
            Assert.False(corner.IsSampleValid(S(10.5)));
            Assert.False(corner.ValueIsInTollerance(10.5));
            Assert.True(corner.ValueIsInTollerance(9.9));
            corner.TolleranceDown = 0;                                  // no lower tolerance: nominal is the minimum
            // With no lower tolerance, 6.5 is now below the nominal minimum of 8 and fails.
            Assert.False(corner.IsSampleValid(S(6.5)));

            AlwaysTrueValidator always = new AlwaysTrueValidator();
            Assert.True(always.IsSampleValid(S(123)));
            // Even a negative value passes, and every per-value result is reported as true.
            Assert.True(always.IsSampleValid(S(-1), out bool[] results));
            Assert.All(results, Assert.True);
        }
    }
}
