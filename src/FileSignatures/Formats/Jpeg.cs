/*
 * JPEG signature, media type and extension; tried after Png, before Gif.
 */
namespace FentaVo.FileSignatures.Formats
{
    public class Jpeg : FileFormat
    {
        public Jpeg() : base(new byte[] { 0xFF, 0xD8, 0xFF }, "image/jpeg", "jpg") {}
    }
}
