/*
 * GIF signature, media type and extension; tried after Jpeg, before Tiff.
 */
namespace FentaVo.FileSignatures.Formats
{
    public class Gif : FileFormat
    {
        public Gif() : base(new byte[] { 0x47, 0x49, 0x46, 0x38 }, "image/gif", "gif") {}
    }
}
