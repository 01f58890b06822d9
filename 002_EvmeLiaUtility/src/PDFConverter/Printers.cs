/*
 * Thin wrappers over winspool calls that read and set the default printer. PrinterDefinition also
 * installs a printer named "Ghostscript" that uses the "Ghostscript PDF" driver and writes to the
 * file port c:\output.ps, which Processes later converts.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Security.Permissions;

namespace PDFConverter
{
    public class Printers
    {
        /// <summary>
        /// Field order matches the Win32 PRINTER_INFO_2 structure; sequential layout keeps that
        /// order when marshalled, and CharSet.Auto makes the strings wide, matching the AddPrinter
        /// entry point that the same setting selects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
            private struct PRINTER_INFO_2 {
            public string pServerName;
            public string pPrinterName;
            public string pShareName;
            public string pPortName;
            public string pDriverName;
            public string pComment;
            public string pLocation;
            public IntPtr pDevMode;
            public string pSepFile;
            public string pPrintProcessor;
            public string pDatatype;
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public UInt32 Attributes;
            public UInt32 Priority;
            public UInt32 DefaultPriority;
            public UInt32 StartTime;
            public UInt32 UntilTime;
            public UInt32 Status;
            public UInt32 cJobs;
            public UInt32 AveragePPM;
        }

        
        /// <summary>
        /// SetLastError lets GetLastError read the failure code right after this call.
        /// </summary>
        [DllImport("winspool.drv", CharSet=CharSet.Auto, SetLastError=true)]
        private static extern long SetDefaultPrinter(String pszPrinter);

        [DllImport("winspool.drv", CharSet=CharSet.Auto, SetLastError=true)]
        static extern int AddPrinter (
            string pName,
            uint level,
            [In] ref PRINTER_INFO_2 pPrinter);

        [DllImport("KERNEL32.dll")]
        static extern void ZeroMemory(ref PRINTER_INFO_2 pPrinter, int length);

        [DllImport("winspool.drv")]
        static extern int ClosePrinter (int hPrinter);

        private Printers() { }

        public static string GetDefaultPrinterName() {
            PrintDocument pd=new PrintDocument();
            return pd.PrinterSettings.PrinterName;
        }

        public static long SetDefaultPrinterName(string name) {
            return SetDefaultPrinter(name);
        }

        /// <summary>
        /// The result is meaningful only right after a call declared with SetLastError=true.
        /// </summary>
        public static int GetLastError() {
            return Marshal.GetLastWin32Error();
        }

        [STAThread]
        public static void PrinterDefinition()
        {
            PrintDocument test=new PrintDocument();
            test.PrinterSettings.PrinterName="Ghostscript";
            // IsValid is false when no installed printer has that name, so the add step runs only
            // until the printer exists.
            if ( test.PrinterSettings.IsValid==false)
            {
                PRINTER_INFO_2 lcPrinter = new PRINTER_INFO_2();
                // Clears the structure so that every field not set below is passed as null or
                // zero.
                ZeroMemory(ref lcPrinter, Marshal.SizeOf(lcPrinter));
                lcPrinter.pPrinterName = "Ghostscript";
                lcPrinter.pPortName = @"C:\output.ps";
                lcPrinter.pDriverName = "Ghostscript PDF";
                lcPrinter.pPrintProcessor = "WinPrint";
                // An empty server name targets the local machine, and level 2 tells AddPrinter to
                // read a PRINTER_INFO_2; it returns a handle, or 0 on failure.
                int hPrinter = AddPrinter ("", 2, ref lcPrinter);
                if (hPrinter == 0) { // function failed
                    int iError = GetLastError(); /* xref OLE Automation Error codes */
                }
                ClosePrinter (hPrinter);    /* add printer will not fail just bec it's in there */
            }
        }
    }
}
