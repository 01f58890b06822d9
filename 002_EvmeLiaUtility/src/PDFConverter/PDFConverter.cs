/*
 * Convert makes a printer named "Ghostscript" the default, creating it first if it does not exist.
 * It then has Processes print the file and turn the output into a PDF, deletes the source file and
 * returns the PDF path. The finally block always restores the previous default printer. ConvertWK1
 * does not change printers; it returns the path of an .xls copy written to the temp folder.
 */
using System;
using System.IO;

namespace PDFConverter
{
    public class PDFConverter
    {
        public static string Convert(string pathFile)
        {
            string printerDefault = String.Empty;
            string result = String.Empty;

            try
            {
                // Read before the switch so the finally can restore it; if this read itself
                // throws, the finally passes an empty string.
                printerDefault = Printers.GetDefaultPrinterName();
                Printers.PrinterDefinition();//we are creating a new printer "Ghostscript"
                long res = Printers.SetDefaultPrinterName("Ghostscript");
                FileInfo fi = new System.IO.FileInfo(pathFile);
                result = Processes.CreatePdf("print", fi.Name, fi.DirectoryName);

                // Delete the file
                if(File.Exists(pathFile))
                {
                    // Deleted only after the conversion succeeds; on any exception the source file
                    // is kept.
                    File.Delete(pathFile);
                }
                return result;
            }
            catch (System.Exception err)
            {
                System.Console.WriteLine(err.Message + err.StackTrace);
                throw;

            }
            finally
            {
                // Always try to reset the printer
                try
                {
                    Printers.SetDefaultPrinterName(printerDefault);
                }
                catch 
                {
                }
                
            }
        }

        public static string ConvertWK1(string pathFile)
        {
            string printerDefault = String.Empty;
            string result = String.Empty;
            try
            {
                printerDefault = Printers.GetDefaultPrinterName();
                FileInfo fi = new System.IO.FileInfo(pathFile);
                result = Processes.ConvertWK1("print", fi.Name, fi.DirectoryName);
                return result;
            }
            catch (System.Exception err)
            {
                throw err;
            }
        }
    }
}
