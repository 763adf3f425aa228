/*
 * Turns Base64-encoded HTML into Base64-encoded plain text. The decoded bytes go to the injected
 * format inspector under a fixed file name, and only content it identifies as Html is parsed with
 * HtmlAgilityPack. Text nodes outside script and style elements are joined, line breaks tidied,
 * entities decoded, and the result re-encoded as UTF-8 Base64. Any other format, or
 * whitespace-only HTML, yields an empty string.
 */
using HtmlAgilityPack;
using FentaVo.FileSignatures;
using FentaVo.FileSignatures.Formats;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace FentaVo.eHealthBox.FentaVo.Services.Helpers
{
    public class HtmlTextExtractor
    {
        private readonly IFileFormatInspector _fileFormatInspector;

        public HtmlTextExtractor(IFileFormatInspector aFileFormatInspector)
        {
            _fileFormatInspector = aFileFormatInspector;
        }

        public string Extract(string aBase64Html)
        {
            var lResult = string.Empty;
            // Invalid Base64 throws FormatException here, and nothing in this method catches it.
            var lDocument = System.Convert.FromBase64String(aBase64Html);
            var lDocumentStream = new MemoryStream(lDocument);
            var lFileFormat = _fileFormatInspector.DetermineFileFormat(lDocumentStream, "file.unknown");

            if (lFileFormat is Html)
            {
                // The bytes are read as UTF-8 whatever charset the HTML declares.
                var lDecodedHtml = Encoding.UTF8.GetString(lDocument);

                if (!string.IsNullOrWhiteSpace(lDecodedHtml))
                {
                    var lHtml = new HtmlDocument();

                    lHtml.LoadHtml(lDecodedHtml);

                    // SelectNodes returns null when nothing matches, hence the null-conditional
                    // call and the check below.
                    var lTextNodes = 
                        lHtml.DocumentNode
                            .SelectNodes("//text()")
                            ?.Where(n => n.NodeType == HtmlNodeType.Text
                                        && n.ParentNode.Name != "script"
                                        && n.ParentNode.Name != "style");

                    if (lTextNodes != null)
                    {
                        foreach (var lTextNode in lTextNodes)
                        {
                            lResult += lTextNode.InnerText;
                        }
                    }
                    
                    // Collapses a CRLF plus any following whitespace, including further line
                    // breaks, into one CRLF, e.g. "a\r\n  \r\nb" becomes "a\r\nb".
                    lResult = Regex.Replace(lResult, @"\r\n\s+(\r\n)*", "\r\n");
                    // Strips literal <br>, <br/> or <br /> left in the text; this runs before
                    // decoding, so entity-encoded forms survive as visible text.
                    lResult = Regex.Replace(lResult, @"(<br\s*/*>)", "");
                    lResult = HttpUtility.HtmlDecode(lResult);

                    return System.Convert.ToBase64String(Encoding.UTF8.GetBytes(lResult));
                }
            }

            // Empty string when the content is not HTML or is blank.
            return lResult;
        }
    }
}
