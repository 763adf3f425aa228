using System;
using System.IO;
using System.Text;

namespace FentaVo.FileSignatures.Formats
{
    /// <summary>
    /// HTML has no signature; it is recognised from its text: after white space it opens with a tag
    /// and has an html or body element in its first kilobyte.
    /// </summary>
    [Textual]
    public class Html : FileFormat
    {
        private const int InspectedLength = 1024;

        public Html() : base(new byte[0], "text/html", "html") {}

        public override bool IsMatch(Stream aStream)
        {
            if (aStream == null) return false;

            aStream.Position = 0;
            var buffer = new byte[InspectedLength];
            var text = Encoding.UTF8.GetString(buffer, 0, aStream.Read(buffer, 0, buffer.Length)).TrimStart('\uFEFF', ' ', '\t', '\r', '\n');

            return text.StartsWith("<")
                   && (text.IndexOf("<html", StringComparison.OrdinalIgnoreCase) >= 0
                       || text.IndexOf("<body", StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
