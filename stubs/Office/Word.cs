// STAND-IN for Microsoft Word automation (Microsoft.Office.Interop.Word), a host program that can't be had here.
// Only the members that PDFConverter calls. Documents.Open reads the file as text.
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        private readonly Documents _documents = new Documents();

        public bool Visible { get; set; }
        public Documents Documents { get { return _documents; } }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class ApplicationClass : Application { }

    public class Documents
    {
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            return new Document(File.ReadAllText((string)FileName));
        }
    }

    public partial class Document
    {
        private readonly string _text;

        internal Document(string text) { _text = text; }
    }
}
