/*
 * Exercises the Excel wrapper and PDFConverter on tab-separated text files saved under .xls, .wk1
 * and .doc names in a per-test folder. ConvertWK1 writes a trimmed .xls into the temp path.
 * Convert prints a document to a PDF beside it and deletes the source. That conversion needs TEMP
 * moved away from the document, an empty console input and Mono's CUPS flag cleared. Dispose
 * restores TEMP and Console.In, which these helpers change for the whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EvmeLia.Utility.Net.Office;
using Xunit;
using Converter = PDFConverter.PDFConverter;

namespace EvmeLia.Tests.Utility
{
    public class OfficeTests : IDisposable
    {
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h002office" + Guid.NewGuid().ToString("N"))).FullName;
        private readonly string _temp = Environment.GetEnvironmentVariable("TEMP");
        private readonly TextReader _in = Console.In;

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("TEMP", _temp);
            Console.SetIn(_in);
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Writes each row as one line with tab-separated cells and returns the full path.
        /// </summary>
        private string Grid(string name, params string[] rows)
        {
            string file = Path.Combine(_dir, name);
            File.WriteAllLines(file, rows);
            return file;
        }

        [Fact]
        public void Excel_ReadsAndWritesCellsOfTheWorkbook()
        {
            Excel excel = new Excel();
            excel.Open(Grid("coils.xls", "Coil\t3.456", "4711\tabc"), false, false);

            excel.WriteCell("C2", 12.5);
            excel.Recalc();
            excel.ExecuteMacro("[macro]Weigh");

            Assert.Equal(new[] { "Coil", "4711", "12.5" }, new[] { "A1", "A2", "C2" }.Select(a => excel.ReadCell(a)));
            // The second argument gives the number of decimal places, so 3.456 reads as 3.46.
            Assert.Equal(3.46, excel.ReadCell("B1", 2));
            excel.Close();
        }

        [Fact]
        public void TextCellOrMissingWorkbook_ReadsAsZeroOrEmpty()
        {
            Excel excel = new Excel();
            excel.Open(Grid("coils.xls", "Coil\tabc"), true, false);
            // A text cell read as a number gives 0.
            Assert.Equal(0, excel.ReadCell("B1", 2));

            Excel missing = new Excel();
            // Open throws for a missing file; that Excel object then reads '' as text and 0 as a
            // number.
            Assert.ThrowsAny<IOException>(() => missing.Open(Path.Combine(_dir, "missing.xls"), true, false));
            Assert.Equal("", missing.ReadCell("A1"));
            Assert.Equal(0, missing.ReadCell("A1", 2));
        }

        [Fact]
        public void ConvertWK1_CutsHeaderRowsAndColumnsAndSavesAsXls()
        {
            string name = "h002" + Guid.NewGuid().ToString("N");
            // Builds 11 rows of 20 cells, each named rNcM with its 1-based row and 0-based column.
            string[] rows = Enumerable.Range(1, 11).Select(r => string.Join("\t", Enumerable.Range(0, 20).Select(c => "r" + r + "c" + c))).ToArray();

            string xls = Converter.ConvertWK1(Grid(name + ".wk1", rows));
            try
            {
                // The .xls keeps the base name and lands in the temp path; the finally block
                // deletes it.
                Assert.Equal(Path.Combine(Path.GetTempPath(), name + ".xls"), xls);
                // rows 1-9 gone, then columns A-E, then the columns that stand at L-M after that (Q-R: c16, c17)
                int[] kept = { 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 18, 19 };
                Assert.StartsWith(string.Join("\t", kept.Select(c => "r10c" + c)) + "\t", File.ReadAllLines(xls)[0]);
                Assert.StartsWith(string.Join("\t", kept.Select(c => "r11c" + c)) + "\t", File.ReadAllLines(xls)[1]);
            }
            finally { File.Delete(xls); }
        }

        [Fact]
        public void ConvertWK1_OfAnotherFile_ReturnsEmpty()
        {
            // A .xls file is not converted and gives ''.
            Assert.Equal("", Converter.ConvertWK1(Grid("coils.xls", "Coil")));
        }

        private string ConvertOutsideTemp(string file)
        {
            Environment.SetEnvironmentVariable("TEMP", Directory.CreateDirectory(Path.Combine(_dir, "temp")).FullName);   // the document stands outside TEMP
            // An empty reader makes any console read end at once instead of waiting for input.
            Console.SetIn(new StringReader(""));
            // this machine has no printing system: without a CUPS server Mono's PrinterSettings throws while it asks CUPS
            typeof(System.Drawing.Printing.PrinterSettings).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix")
                .GetField("cups_installed", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
            return Converter.Convert(file);
        }

        private static string PdfText(string pdf)
        {
            return PdfTests.Run("pdftotext", "\"" + pdf + "\" -");
        }

        [Fact]
        public void Convert_PrintsTheDocumentToAPdfAndDeletesTheSource()
        {
            string doc = Grid("coil.doc", "Coil 4711 released", "Width 1250 mm");

            string pdf = ConvertOutsideTemp(doc);

            // The PDF takes the document's folder and base name.
            Assert.Equal(Path.Combine(_dir, "coil.pdf"), pdf);
            Assert.Contains("Coil 4711 released", PdfText(pdf));
            Assert.Contains("Width 1250 mm", PdfText(pdf));
            Assert.False(File.Exists(doc));
        }

        [Fact]
        public void Convert_OfAWorkbook_GivesItsPdf()
        {
            string xls = Grid("coils.xls", "Coil\t4711", "Width\t1250");

            string pdf = ConvertOutsideTemp(xls);

            Assert.Equal(Path.Combine(_dir, "coils.pdf"), pdf);
            Assert.Contains("Coil 4711", PdfText(pdf));
            Assert.False(File.Exists(xls));
        }

        [Fact]
        public void Convert_OfAMissingDocument_Throws()
        {
            Assert.ThrowsAny<IOException>(() => ConvertOutsideTemp(Path.Combine(_dir, "missing.doc")));
        }
    }
}
