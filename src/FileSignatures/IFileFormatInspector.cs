/*
 * Contract for finding a stream's FileFormat; the Stream overload defaults the file name to
 * "file.unknown".
 */
using System.IO;

namespace FentaVo.FileSignatures
{
    public interface IFileFormatInspector
    {
        FileFormat DetermineFileFormat(FileStream aStream);
        FileFormat DetermineFileFormat(Stream aStream, string aFileName = "file.unknown");
    }
}
