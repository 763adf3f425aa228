using System.IO;
using System.Linq;
using FentaVo.FileSignatures.Formats;

namespace FentaVo.FileSignatures
{
    /// <summary>
    /// Recognises content by its signature: the first known format whose IsMatch passes, else null.
    /// </summary>
    public class FileFormatInspector : IFileFormatInspector
    {
        /// <summary>
        /// Html is tried last, because it reads the content as text.
        /// </summary>
        private static readonly FileFormat[] _knownFormats = { new Pdf(), new Png(), new Jpeg(), new Gif(), new Tiff(), new Bmp(), new Html() };

        public FileFormat DetermineFileFormat(FileStream aStream)
        {
            return DetermineFileFormat(aStream, aStream?.Name);
        }

        public FileFormat DetermineFileFormat(Stream aStream, string aFileName = "file.unknown")
        {
            return _knownFormats.FirstOrDefault(aFormat => aFormat.IsMatch(aStream));
        }
    }
}
