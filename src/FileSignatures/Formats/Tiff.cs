/*
 * TIFF signature, media type and extension; tried after Gif, before Bmp.
 */
namespace FentaVo.FileSignatures.Formats
{
    public class Tiff : FileFormat
    {
        public Tiff() : base(new byte[] { 0x49, 0x49, 0x2A, 0x00 }, "image/tiff", "tif") {}
    }
}
