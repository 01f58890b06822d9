/*
 * Checks checksum and conversion helpers: CRC-16 over a whole buffer or over a window of it,
 * culture-independent number parsing and formatting, and byte conversion of text and numbers,
 * including fixed-length text. The culture test switches the thread to Italian, where the comma is
 * the decimal separator, and restores the old culture in finally so that other tests are not
 * affected.
 */
using System;
using System.Globalization;
using System.Text;
using System.Threading;
using Evmelia.ObroBex.Net.CheckUtilities;
using Evmelia.ObroBex.Net.Conversion;
using Evmelia.ObroBex.Net.FrameworkWrapper;
using Xunit;

namespace EvmeLia.Tests.Utility
{
    public class ConversionTests
    {
        [Fact]
        public void Crc16_OfTheCheckString_IsBB3D()
        {
            // "123456789" is the customary check input for CRC algorithms, and 0xBB3D is the value
            // this variant must give for it.
            Assert.Equal(0xBB3D, Crc16.Instance.ComputeChecksum(Encoding.ASCII.GetBytes("123456789")));
        }

        /// <summary>
        /// Each row runs over the ASCII bytes of text from start for len bytes. The first two rows
        /// give the same value as the nine digits alone, and the last row's empty window gives 0.
        /// </summary>
        [Theory]
        [InlineData("xx123456789yy", 2, 9, 0xBB3D)]  // a window inside the buffer
        [InlineData("xx123456789", 2, 100, 0xBB3D)]  // len past the end stops at the end
        [InlineData("123456789", 10, 1, 0)]          // start past the end
        public void Crc16_OfAWindow_CoversOnlyThatWindow(string text, int start, int len, int crc)
        {
            Assert.Equal(crc, Crc16.Instance.ComputeChecksum(Encoding.ASCII.GetBytes(text), start, len));
        }

        [Fact]
        public void Conversion_ReadsAndWritesNumberTextWithAPointWhateverTheCulture()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            try
            {
                // A lone comma is read as the decimal point and surrounding spaces are ignored.
                // When both marks appear, the comma is a thousands separator.
                Assert.Equal(3.5, ConversionUtilities.StringToDouble("3,5"));
                Assert.Equal(2.25m, ConversionUtilities.StringToDecimal(" 2.25 "));
                Assert.Equal(1234.5, ConversionUtilities.StringToDouble("1,234.5"));
                Assert.Equal(1234.5m, ConversionUtilities.StringToDecimal("1,234.5"));
                // Output uses a point even under the Italian culture.
                Assert.Equal("1.5", ConversionUtilities.DecimalToString(1.5m));
            }
            finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        [Theory]
        [InlineData("")]
        [InlineData("abc")]
        public void Conversion_EmptyOrUnparsableText_IsZero(string text)
        {
            // Empty or unparsable text yields 0 rather than an exception.
            Assert.Equal(0, ConversionUtilities.StringToDouble(text));
            Assert.Equal(0m, ConversionUtilities.StringToDecimal(text));
        }

        [Fact]
        public void BitConverterWrapper_GivesTheBytesOfTextAndNumbers()
        {
            // Each character becomes one byte, and the int 1 comes out as four bytes, low byte
            // first.
            Assert.Equal(new byte[] { 65, 66 }, BitConverterWrapper.GetBytes("AB"));
            Assert.Equal(new byte[] { 1, 0, 0, 0 }, BitConverterWrapper.GetBytes(1));
        }

        [Theory]
        [InlineData("ABC", 2, new byte[] { 65, 66 })]
        [InlineData("A", 3, new byte[] { 65, 0, 0 })]
        [InlineData(null, 2, new byte[] { 0, 0 })]
        public void BitConverterWrapper_FixedLengthText_IsCutOrPaddedWithZeros(string text, byte len, byte[] expected)
        {
            // Longer text is cut to len bytes and shorter text is padded with zeros; null gives
            // len zeros.
            Assert.Equal(expected, BitConverterWrapper.GetBytes(text, len));
        }

        [Fact]
        public void BitConverterWrapper_CharBeyondOneByte_Throws()
        {
            // The euro sign's code is above 255, so it cannot fit in one byte and the conversion
            // throws OverflowException.
            Assert.Throws<OverflowException>(() => BitConverterWrapper.GetBytes("\u20AC"));
        }
    }
}
