/*
 * PNG signature, media type and extension; tried after Pdf, before Jpeg.
 */
namespace FentaVo.FileSignatures.Formats
{
    public class Png : FileFormat
    {
        public Png() : base(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, "image/png", "png") {}
    }
}
