/*
 * Checks the texts a Document derives from its name and version fields: the extension in its
 * original case, a PDF flag that ignores case, the lower-case .pdf file name, and the dotted
 * Major.Minor.Revision version, which shows as 1.0.0 when HideVersion is set.
 */
using Evmelia.ObroBex.Entities.Documents;
using Xunit;

namespace EvmeLia.Tests.Core2
{
    public class DocumentTests
    {
        [Fact]
        public void DocumentNameGivesItsExtensionAndPdfName()
        {
            Document doc = new Document { Name = "report.DOCX", Major_version = 2, Minor_version = 1, Revision = 3 };
            Assert.Equal(".DOCX", doc.Extension);
            Assert.False(doc.IsPdf);
            Assert.Equal("report.pdf", doc.PdfName);
            Assert.Equal("2.1.3", doc.FileVersion);
            Assert.True(new Document { Name = "scan.PDF" }.IsPdf);
        }

        [Fact]
        public void HiddenVersionShowsAsTheFirstOne()
        {
            Assert.Equal("1.0.0", new Document { Major_version = 2, Minor_version = 1, HideVersion = true }.FileVersion);
        }
    }
}
