/*
 * Builds a PDF with iTextSharp. The constructor creates or truncates the target file and opens the
 * document. AddParagraph and AddImage append content. ShowFile closes the document and launches
 * the file with its associated program. Reset discards everything written so far and starts over
 * on the same path, and DeleteFile removes the file. Content should be added before ShowFile,
 * because ShowFile closes the document.
 */
using System;
using System.IO;
using System.Linq;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms;
using System.Diagnostics;

namespace Evmelia.ObroBex.Net.PDFMaker
{
    public class PdfMaker
    {
        private Document doc;
        private PdfWriter writer;
        private string path;
        private FileStream stream;

        public PdfMaker(string filename = null)
        {
            // A null or empty name gives a random GUID name in the current directory. Names not
            // ending in "pdf" (any case) get ".pdf" appended, so "reportpdf" is kept unchanged.
            if (string.IsNullOrEmpty(filename))
                path = Guid.NewGuid().ToString() + ".pdf";
            else
                path = filename.ToLower().EndsWith("pdf") ? filename : filename + ".pdf";

            doc = new Document();
            // The stream is kept in a field so Reset can close it before reopening the same path.
            writer = PdfWriter.GetInstance(doc, stream = new FileStream(path, FileMode.Create));

            doc.Open();

        }

        public bool AddParagraph(string text)
        {
            // Empty text is rejected with ArgumentNullException as well, not only null.
            if (string.IsNullOrEmpty(text))
                throw new ArgumentNullException("text");

            try
            {
                return doc.Add(new Paragraph(text));
            }
            catch
            {
                return false;
            }
        }

        public bool AddImage(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentNullException("path");

            // The extension test is case-insensitive, so "photo.JPG" passes while ".bmp" or a name
            // with no extension throws.
            string[] extensions = { ".png", ".jpg", ".jpeg", ".gif" };
            if (!System.IO.Path.HasExtension(path)
            || !extensions.Contains(System.IO.Path.GetExtension(path).ToLower().Trim()))
                throw new ArgumentOutOfRangeException("file extension");

            try
            {
                iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(path);
                // The image is scaled to fit a 250 by 250 point box and keeps its aspect ratio.
                img.ScaleToFit(250, 250);
                img.Border = Rectangle.BOX;
                img.BorderColor = BaseColor.Black;
                img.BorderWidth = 2f;
                return doc.Add(img);
            }
            catch
            {
                return false;
            }
        }

        public void Reset()
        {
            // FileMode.Create truncates the file, so all earlier content is lost.
            stream.Close();
            doc = new Document();
            writer = PdfWriter.GetInstance(doc, stream = new FileStream(path, FileMode.Create));
            doc.Open();
        }

        public void ShowFile(bool waitForClose = false)
        {
            doc.Close();

            // Process.Start can return null when no new process is started, and in that case the
            // method does not wait.
            Process p = Process.Start(path);
            if (waitForClose && p != null)
                p.WaitForExit();

        }

        /// <summary>
        /// Any exception gives false. File.Delete on a missing file does not throw, so that case
        /// returns true.
        /// </summary>
        public bool DeleteFile()
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
