// STAND-IN (with Excel.cs and Word.cs): PrintOut prints a plain PostScript page to the port of the default printer
// that the print-spooler stand-in (stubs/winspool) keeps, as a PostScript printer driver would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop
{
    internal static class Spooler
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct PRINTER_INFO_5
        {
            public string pPrinterName;
            public string pPortName;
            public uint Attributes;
            public uint DeviceNotSelectedTimeout;
            public uint TransmissionRetryTimeout;
        }

        [DllImport("winspool.drv", CharSet = CharSet.Ansi)]
        private static extern bool GetDefaultPrinter(StringBuilder pszBuffer, ref int pcchBuffer);

        [DllImport("winspool.drv", CharSet = CharSet.Ansi)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);

        [DllImport("winspool.drv")]
        private static extern bool GetPrinter(IntPtr hPrinter, int Level, IntPtr pPrinter, int cbBuf, out int pcbNeeded);

        [DllImport("winspool.drv")]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        /// <summary>Prints the lines as PostScript to the port of the default printer.</summary>
        internal static void Print(IEnumerable<string> lines)
        {
            int size = 256;
            StringBuilder name = new StringBuilder(size);
            IntPtr printer;
            if (!GetDefaultPrinter(name, ref size) || !OpenPrinter(name.ToString(), out printer, IntPtr.Zero))
                throw new InvalidOperationException("No default printer.");
            string port;
            int needed;
            GetPrinter(printer, 5, IntPtr.Zero, 0, out needed);
            IntPtr buffer = Marshal.AllocHGlobal(needed);
            try
            {
                GetPrinter(printer, 5, buffer, needed, out needed);
                port = ((PRINTER_INFO_5)Marshal.PtrToStructure(buffer, typeof(PRINTER_INFO_5))).pPortName;
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
                ClosePrinter(printer);
            }
            File.WriteAllText(PortFile(port), ToPostScript(lines.ToList()));
        }

        /// <summary>A Windows path port ("C:\output.ps") is the file that PDFConverter's Ghostscript call opens. Its
        /// command line holds c:\output.ps (Windows paths are blind to case), and Mono's Process splits a command line as
        /// a POSIX shell does, where a backslash only escapes the next character: gs, started in the TEMP folder, opens
        /// "c:output.ps" there.</summary>
        private static string PortFile(string port)
        {
            if (port.Length < 2 || port[1] != ':')
                return port;
            return Path.Combine(Environment.GetEnvironmentVariable("TEMP") ?? Path.GetTempPath(),
                port.ToLowerInvariant().Replace("\\", ""));
        }

        private static string ToPostScript(List<string> lines)
        {
            const int linesPerPage = 60;
            StringBuilder ps = new StringBuilder("%!PS-Adobe-3.0\n");
            for (int first = 0; first == 0 || first < lines.Count; first += linesPerPage)
            {
                ps.Append("/Courier findfont 10 scalefont setfont\n");
                int y = 780;
                foreach (string line in lines.Skip(first).Take(linesPerPage))
                {
                    string text = line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
                    ps.AppendFormat("40 {0} moveto ({1}) show\n", y, text);
                    y -= 12;
                }
                ps.Append("showpage\n");
            }
            return ps.ToString();
        }
    }
}

namespace Microsoft.Office.Interop.Excel
{
    public partial class Workbook
    {
        public void PrintOut(object From, object To, object Copies, object Preview, object ActivePrinter,
            object PrintToFile, object Collate, object PrToFileName)
        {
            Spooler.Print(_sheet.ToText().TrimEnd().Split('\n').Select(line => line.TrimEnd('\r').Replace('\t', ' ')));
        }
    }
}

namespace Microsoft.Office.Interop.Word
{
    public partial class Document
    {
        public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName,
            ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType,
            ref object PrintToFile, ref object Collate, ref object FileName, ref object ActivePrinter,
            ref object ManualDuplexPrint, ref object PrintZoomColumn, ref object PrintZoomRow, ref object PrintZoomPaperWidth)
        {
            Spooler.Print(_text.Replace("\r", "").Split('\n'));
        }
    }
}
