using System.IO;

namespace FentaVo.FileSignatures.Utils
{
    /// <summary>
    /// Names and types a file after the format found in its content; without a format, the file
    /// keeps what it had.
    /// </summary>
    public static class FileUtil
    {
        public static string GetFileNameFromFormat(string aFileName, FileFormat aFileFormat)
        {
            return aFileFormat == null ? aFileName : Path.ChangeExtension(aFileName, aFileFormat.Extension);
        }

        public static string GetMimeTypeFromFormat(string aMimeType, FileFormat aFileFormat)
        {
            return aFileFormat == null ? aMimeType : aFileFormat.MediaType;
        }
    }
}
