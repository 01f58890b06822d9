/*
 * Builds PDFs with PdfMaker in a per-test folder and inspects them with pdftotext and pdfimages
 * through Run. ShowFile closes the document, so each test calls Show before reading the file.
 * OfficeTests reuses Run to read the text of converted PDFs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using Evmelia.ObroBex.Net.PDFMaker;
using Xunit;

namespace EvmeLia.Tests.Utility
{
    public class PdfTests : IDisposable
    {
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h002pdf" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() { Directory.Delete(_dir, true); }

        // ShowFile closes the document, then opens it in the desktop's PDF viewer, which this machine hasn't got
        // (Mono won't start a file that isn't executable: Win32Exception).
        private static void Show(PdfMaker pdf)
        {
            try { pdf.ShowFile(); }
            catch (Win32Exception) { }
        }

        /// <summary>
        /// Reads all output before WaitForExit, because waiting first could stall once the tool
        /// fills the output pipe. Only standard output is captured.
        /// </summary>
        internal static string Run(string tool, string args)
        {
            Process p = Process.Start(new ProcessStartInfo(tool, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        [Fact]
        public void PdfMaker_WritesParagraphAndImage()
        {
            string png = Path.Combine(_dir, "coil.png");
            File.WriteAllBytes(png, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAAEElEQVR4nGP4z8AARwzEcQCukw/x0F8jngAAAABJRU5ErkJggg=="));
            // A name given without an extension is written as report.pdf.
            PdfMaker pdf = new PdfMaker(Path.Combine(_dir, "report"));

            Assert.True(pdf.AddParagraph("Coil 4711 passed"));
            Assert.True(pdf.AddImage(png));
            Show(pdf);

            string file = Path.Combine(_dir, "report.pdf");
            Assert.Contains("Coil 4711 passed", Run("pdftotext", "\"" + file + "\" -"));
            // Exactly one line of the pdfimages list may mention an image.
            Assert.Single(Run("pdfimages", "-list \"" + file + "\"").Trim().Split('\n'), l => l.Contains("image"));
            Assert.True(pdf.DeleteFile());
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void Reset_StartsTheDocumentAgain()
        {
            // An upper-case .PDF name is kept as given, and the file is read back under that same
            // name.
            PdfMaker pdf = new PdfMaker(Path.Combine(_dir, "report.PDF"));
            pdf.AddParagraph("first draft");

            // Reset drops the first paragraph, so only the second reaches the file.
            pdf.Reset();
            Assert.True(pdf.AddParagraph("second draft"));
            Show(pdf);

            string text = Run("pdftotext", "\"" + Path.Combine(_dir, "report.PDF") + "\" -");
            Assert.Contains("second draft", text);
            Assert.DoesNotContain("first draft", text);
        }

        [Fact]
        public void AddImageAndParagraph_RejectBadArguments()
        {
            PdfMaker pdf = new PdfMaker(Path.Combine(_dir, "report"));

            Assert.Throws<ArgumentNullException>(() => pdf.AddParagraph(""));
            Assert.Throws<ArgumentNullException>(() => pdf.AddImage(null));
            // coil.bmp does not exist either, yet the call throws, so the extension is checked
            // before the file. Only the missing .png gives false.
            Assert.Throws<ArgumentOutOfRangeException>(() => pdf.AddImage(Path.Combine(_dir, "coil.bmp")));
            Assert.Throws<ArgumentOutOfRangeException>(() => pdf.AddImage(Path.Combine(_dir, "coil")));
            Assert.False(pdf.AddImage(Path.Combine(_dir, "missing.png")));
        }
    }
}
