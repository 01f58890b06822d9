/*
 * Checks that BundleFormat parses names such as 'EXA 3-5', 'QUA 4', 'RET 4*3' and 'IRR 3-4-3' into
 * type, pipe shape, pipe count and row sizes. It also checks the bundle width, height and weight
 * formulas and PipeShapeEnum.Infer. Bundle.SetTheoreticalDim fills width, height, length and
 * weight from the format and the pipe sizes.
 */
using System;
using Evmelia.ObroBex.Entities.Application;
using Evmelia.ObroBex.Entities.Warehouse;
using Evmelia.ObroBex.Entities.Warehouse.ApplicationEnums;
using Xunit;

namespace EvmeLia.Tests.Warehouse
{
    public class BundleTests
    {
        [Fact]
        public void HexagonalBundleGetsItsTheoreticalSizeAndWeight()
        {
            Assert.True(BundleFormat.TryParse("EXA 3-5", out BundleFormat format));
            Bundle bundle = new Bundle { Format = format, PipeWidth = 60, PipeThickness = 3, PipeLength = 6000 };
            bundle.SetTheoreticalDim();

            Assert.Equal("EXA 3-5", format.Name);
            Assert.Equal(19, format.Pipes);
            // The hexagon grows by one pipe per row from 3 to 5 and shrinks back, so 3 + 4 + 5 + 4
            // + 3 = 19.
            Assert.Equal(new short[] { 3, 4, 5, 4, 3 }, BundleFormat.GetRowCols(format));
            Assert.Equal(300, bundle.Width);                    // (3 + 5/2) pipes side by side
            Assert.Equal(267.846, bundle.Height, 3);            // 60 + 4 rows * 60 * sqrt(3)/2
            Assert.Equal(6000, bundle.Length);
            Assert.Equal(480.75, bundle.Weight, 2);             // 19 * pi * 3 * 57 * 6000 * 7.85e-6

            // CreateClone copies the format as a new, equal object rather than sharing it.
            Bundle copy = (Bundle)bundle.CreateClone();
            Assert.NotSame(format, copy.Format);
            Assert.Equal(format, copy.Format);
            ILazyLoadable lazy = bundle;
            lazy.Freeze();
            lazy.Resync();
            // After Freeze and Resync, the entity returned is the bundle itself.
            Assert.Same(bundle, lazy.ToBaseEntity());
        }

        [Theory]
        [InlineData("QUA 4", BundleFormatType.Square, PipeShape.Rectangular, 16, 200.0, 200.0)]
        [InlineData("RET 4*3", BundleFormatType.Rectangular, PipeShape.Rectangular, 12, 200.0, 150.0)]
        [InlineData("IRR 3-4-3", BundleFormatType.Irregular, PipeShape.Round, 10, 200.0, 136.603)]
        public void OtherFormatsParseAndMeasure(string name, BundleFormatType type, PipeShape shape, int pipes, double width, double height)
        {
            Assert.True(BundleFormat.TryParse(name, out BundleFormat format));
            Assert.Equal(new object[] { type, shape, name, pipes }, new object[] { format.Type.Value, format.PipeShape.Value, format.Name, format.Pipes });
            Assert.Equal(width, BundleFormat.GetWidth(format, 50, 0));
            // For IRR 3-4-3 with pipes of 50, the width is the widest row, 4 * 50 = 200. The
            // height is 50 + 2 rows * 50 * sqrt(3)/2 = 136.603.
            Assert.Equal(height, BundleFormat.GetHeight(format, 50, 0), 3);
        }

        [Theory]
        [InlineData("XYZ 4")]
        [InlineData("EXA 3")]
        [InlineData("RET 4-3")]
        [InlineData("QU")]
        [InlineData(null)]
        public void BadFormatNamesDoNotParse(string name)
        {
            // An unknown prefix, a single size for EXA, '-' in place of '*' for RET, a short name
            // and null all fail and leave format null.
            Assert.False(BundleFormat.TryParse(name, out BundleFormat format));
            Assert.Null(format);
        }

        [Fact]
        public void TubeWeightDependsOnThePipeShape()
        {
            BundleFormat.TryParse("RET 2*2", PipeShape.Rectangular, out BundleFormat rect);
            // A rectangular tube 40 by 20 with wall 2, length 1000 and density 0.01 weighs 2 * 2 *
            // (40 + 20 - 4) * 1000 * 0.01 = 2240.
            Assert.Equal(2 * 2 * (40 + 20 - 4) * 1000 * 0.01f, BundleFormat.GetTubeWeight(rect, 40, 20, 1000, 2, 0.01f), 2);
            Assert.Equal(4 * 2 * 2 * (40 + 40 - 4) * 1000 * 0.01f, BundleFormat.GetWeight(rect, 40, 0, 1000, 2, 0.01f), 2);   // height 0 = square tube
            BundleFormat.TryParse("RET 2*2", PipeShape.Round, out BundleFormat round);
            // A round tube of diameter 40 with wall 2 weighs pi * 2 * 38 * 1000 * 0.01, about
            // 2387.6.
            Assert.Equal(Math.PI * 2 * 38 * 1000 * 0.01, BundleFormat.GetTubeWeight(round, 40, 0, 1000, 2, 0.01f), 2);
        }

        [Theory]
        [InlineData(60.3f, 0f, 0f, PipeShape.Round)]
        [InlineData(60.3f, 60.3f, 0f, PipeShape.Round)]
        [InlineData(60.3f, 60.3f, 60.3f, PipeShape.Round)]
        [InlineData(60.3f, 40f, 20f, PipeShape.Rectangular)]
        [InlineData(0f, 40f, 20f, PipeShape.Rectangular)]
        [InlineData(-1f, 0f, 0f, null)]
        public void PipeShapeIsInferredFromTheDimensions(float diameter, float side1, float side2, PipeShape? expected)
        {
            // A diameter alone, or with sides also of 60.3, gives Round. Sides of 40 and 20 give
            // Rectangular with or without a diameter. A negative diameter with no sides gives
            // null.
            Assert.Equal(expected, PipeShapeEnum.Infer(diameter, side1, side2));
        }
    }
}
