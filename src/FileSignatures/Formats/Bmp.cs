/*
 * BMP signature, media type and extension; tried after Tiff, before Html.
 */
namespace FentaVo.FileSignatures.Formats
{
    public class Bmp : FileFormat
    {
        public Bmp() : base(new byte[] { 0x42, 0x4D }, "image/bmp", "bmp") {}
    }
}
