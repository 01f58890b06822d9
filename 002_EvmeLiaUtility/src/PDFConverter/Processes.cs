/*
 * Turns a document into a PDF in two stages. First the document is printed to the default printer:
 * .xls files through Excel, .doc files through Word, and anything else through the shell "print"
 * verb. Then gswin32c converts c:\output.ps, the file the Ghostscript printer's port writes to,
 * into a .pdf beside the source file. The caller must already have made that printer the default.
 * ConvertWK1 opens a .wk1 sheet in Excel, deletes fixed ranges and saves it as .xls in the temp
 * folder. Around the Office calls the thread culture is set to en-US and restored afterwards.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Reflection;

namespace PDFConverter
{
    public class Processes
    {
        public static string CreatePdf(string action, string file, string directory)
        {
            // Example: directory "D:\in" and file "r.xls" give "D:\in\r.pdf".
            string pdfFile = Path.ChangeExtension(Path.Combine(directory, file), ".pdf");
            object oMissing = System.Reflection.Missing.Value;

            try
            {
                // EndsWith is case-sensitive here, so "R.XLS" and "r.xlsx" fall through to the
                // shell-verb branch below.
                if (file.EndsWith("xls"))
                {
                    Microsoft.Office.Interop.Excel.Application excel =
                         new Microsoft.Office.Interop.Excel.ApplicationClass();
                    excel.Visible = false;

                    System.Globalization.CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
                    // Office calls run under en-US; the finally restores the caller's culture even
                    // when opening or printing fails.
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                    Workbook wb = null;
                    try
                    {
                    // open the file
                    string filePath = Path.Combine(directory, file);
                    // Opens with every optional argument left out, then prints one copy to the
                    // active printer with no preview.
                    wb = excel.Workbooks.Open(filePath, Type.Missing, Type.Missing,
                                                       Type.Missing, Type.Missing, 
                                                       Type.Missing, Type.Missing, Type.Missing,
                                                       Type.Missing, Type.Missing, Type.Missing,
                                                       Type.Missing, Type.Missing, Type.Missing,
                                                       Type.Missing);
                    

                    // Print the excel file using default printer        
                    wb.PrintOut(Type.Missing, Type.Missing, 1, false, Type.Missing, false, Type.Missing, Type.Missing);

                    }
                    finally
                    {
                        // wb is still null if Open threw; the workbook is closed without saving,
                        // then the Excel instance is told to quit.
                        if (wb != null)
                        {
                            wb.Close(false, Type.Missing, Type.Missing);
                        }
                        // quit excel
                        excel.Quit();

                        Thread.CurrentThread.CurrentCulture = oldCulture;
                    }
                }
                else if (file.EndsWith("doc"))
                {
                    Microsoft.Office.Interop.Word.Application word =
                           new Microsoft.Office.Interop.Word.ApplicationClass();
                    word.Visible = false;

                    System.Globalization.CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");


                    object filePath = Path.Combine(directory, file);
                    Microsoft.Office.Interop.Word.Document doc = null;
                    try
                    {
                    // Word takes its optional arguments by ref, so the shared Missing object is
                    // passed in each slot.
                    doc = word.Documents.Open(ref filePath, ref oMissing,ref oMissing, ref oMissing,
                                                          ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                                          ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                                          ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    // By position in Word's PrintOut, bmissing2 is Background=false, so Word
                    // finishes the print before returning and Quit does not cut the job; copia is
                    // Copies=1 and bmissing is PrintToFile=false.
                    object bmissing = false;
                    object bmissing2 = false;
                    object copia = 1;
                    doc.PrintOut(ref bmissing2, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing,
                                 ref oMissing, ref copia, ref oMissing, ref oMissing, ref bmissing, ref oMissing,
                                 ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing);

                    }
                    finally
                    {
                        // Runs even if Open or PrintOut threw, so the Word instance is not left
                        // running.
                        word.Quit(ref oMissing, ref oMissing, ref oMissing);
                        Thread.CurrentThread.CurrentCulture = oldCulture;
                    }
                }
                else
                {
                    // Other file types are printed by their associated program through the verb
                    // passed in (Convert passes "print"). Start returns false when no new process
                    // is started, and then there is no wait.
                    Process p = new Process();
                    p.StartInfo.FileName = file;
                    p.StartInfo.Verb = action;
                    p.StartInfo.WorkingDirectory = directory;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.StartInfo.CreateNoWindow = true;
                    if (p.Start())
                        p.WaitForExit();
                }

                // Converts the printer output into pdfFile; the Ghostscript text returned by this
                // overload is not used.
                CreatePdf(pdfFile);

                return pdfFile;
            }
            catch (System.Exception err)
            {
                throw err;
            }

        }

        /// <summary>
        /// Make a pdf from the postscript output
        /// </summary>
        private static string CreatePdf(string fileName)
        {
            // The path to gswin32c must be in the appSettings of the app.config; an empty or
            // missing value throws below.
            string gswin32cInstallationPath = System.Configuration.ConfigurationManager.AppSettings["gswin32cInstallationPath"];
            string gswin32c = string.Empty;
            string resultGS = string.Empty;

            if (gswin32cInstallationPath != null && gswin32cInstallationPath != string.Empty)
            {
                // Trims spaces and surrounding quotes, so the value "\"gs\gswin32c.exe\" " becomes
                // gs\gswin32c.exe.
                gswin32c = gswin32cInstallationPath.Trim().Trim('"');
                // -q suppresses banners, -dNOPAUSE skips the prompt between pages, and pdfwrite
                // writes the quoted output file (any quotes in the name are removed). The input is
                // always c:\output.ps. Without -dBATCH, Ghostscript then reads commands from
                // standard input.
                string gsArguments = "-q -dNOPAUSE -sDEVICE=pdfwrite -sOutputFile=\"" + Path.ChangeExtension(fileName, ".pdf").Replace("\"", string.Empty) + "\"  -f c:\\output.ps";
                Process process = new Process();
                ProcessStartInfo procinfo = new ProcessStartInfo(gswin32c, gsArguments);
                // Runs in the TEMP folder with no window; UseShellExecute must be false for the
                // streams to be redirected.
                procinfo.WorkingDirectory = Environment.GetEnvironmentVariable("TEMP");
                procinfo.CreateNoWindow = true;
                procinfo.UseShellExecute = false;
                procinfo.RedirectStandardInput = true;
                procinfo.RedirectStandardOutput = true;
                process.StartInfo = procinfo;
                process.Start();
                StreamWriter out_log = process.StandardInput;
                StreamReader in_log = process.StandardOutput;
                out_log.AutoFlush = true;
                // Closing standard input gives Ghostscript end-of-input, so it exits after
                // converting; ReadToEnd then returns once its output closes.
                out_log.Close();
                resultGS = in_log.ReadToEnd();
            }
            else
            {
                throw new Exception("Error. gswin32cInstallationPath not configured. Add this key on app.config");
            }
            return resultGS;
        }


        /// <summary>
        /// Excel is started before the extension check, so the finally quits it on every path; a
        /// name not ending in "wk1" returns an empty string.
        /// </summary>
        public static string ConvertWK1(string action, string file, string directory)
        {

            string fileOut = string.Empty;

            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            
            try
            {
                if (file.EndsWith("wk1"))
                {
                    excel.Visible = false;

                    System.Globalization.CultureInfo oldCulture = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                    fileOut = Path.Combine(directory, file);
                    Workbook wb = excel.Workbooks.Open(fileOut, Type.Missing, Type.Missing,
                                                       Type.Missing, Type.Missing,
                                                       Type.Missing, Type.Missing, Type.Missing,
                                                       Type.Missing, Type.Missing, Type.Missing,
                                                       Type.Missing, Type.Missing, Type.Missing,
                                                       Type.Missing);


                    // The three deletes run in order, and each shift moves the cells the next
                    // range addresses. First the top nine rows across A–AN are removed and cells
                    // shift up. Then A–E are removed over 80 rows and cells shift left. Last, L–M
                    // of the shifted layout are removed.
                    Worksheet sheet = (Worksheet)wb.Worksheets[1];
                    Range range = sheet.get_Range("A1", "AN9");
                    range.Delete(Microsoft.Office.Interop.Excel.XlDirection.xlUp);
                    range = sheet.get_Range("A1", "E80");
                    range.Delete(Microsoft.Office.Interop.Excel.XlDirection.xlToLeft);
                    range = sheet.get_Range("L1", "M80");
                    range.Delete(Microsoft.Office.Interop.Excel.XlDirection.xlToLeft);
                    // Replaces every "wk1" in the name, so "data.wk1" becomes "data.xls"; the copy
                    // goes to the temp folder, not the source folder.
                    file = file.Replace("wk1", "xls");
                    fileOut = Path.Combine(Path.GetTempPath(), file);
                    // xlExcel8 is the Excel 97-2003 format; by position, the two false values are
                    // ReadOnlyRecommended and CreateBackup.
                    wb.SaveAs(fileOut, Microsoft.Office.Interop.Excel.XlFileFormat.xlExcel8, Type.Missing, Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Thread.CurrentThread.CurrentCulture = oldCulture;

                    wb = null;
                    range = null;
                    sheet = null;
                    return fileOut;
                }
                else
                {
                    return fileOut;
                }
            }
            catch (System.Exception err)
            {
                throw err;
            }
            finally
            {
                // Runs on success, on the empty-name path and after exceptions, so the Excel
                // instance started at the top is told to quit.
                GC.Collect(0);
                excel.Quit();
                excel.Application.Quit();
                excel = null;
            }
        }
    }
}
