/*
 * Carries a document's content as raw byte arrays: the original file and a PDF array. Both are
 * settable through virtual properties or the two-argument constructor.
 */
using Evmelia.ObroBex.Entities.Base;
using System.Runtime.Serialization;
namespace Evmelia.ObroBex.Entities.Documents
{
    [DataContractAttribute(Namespace = "http://schemas.evmelia.it/DocumentStream/")]
    public class DocumentStream : BaseEntityLazyLoadable
    {
        private byte[] _stream;
        private byte[] _pdf_public_stream;

        public virtual byte[] Stream
        {
            get { return _stream; }
            set { _stream = value; }
        }

        public virtual byte[] Pdf_public_stream
        {
            get { return _pdf_public_stream; }
            set { _pdf_public_stream = value; }
        }

        public DocumentStream()
        {
        }

        /// <summary>
        /// Stores the given arrays by reference without copying, so later changes to either caller
        /// array show through here.
        /// </summary>
        public DocumentStream(byte[] docStream, byte[] pdfStream)
        {
            _stream = docStream;
            _pdf_public_stream = pdfStream;
        }
    }
}
