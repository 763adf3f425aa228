/*
 * PDF signature, media type and extension; the inspector tries it first.
 */
namespace FentaVo.FileSignatures.Formats
{
    public class Pdf : FileFormat
    {
        public Pdf() : base(new byte[] { 0x25, 0x50, 0x44, 0x46 }, "application/pdf", "pdf") {}
    }
}
