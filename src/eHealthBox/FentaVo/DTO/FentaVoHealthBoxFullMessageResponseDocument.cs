/*
 * Main document of a fetched message, shaped like its attachments: title, base64 and plain-text
 * base64 content, file name, MIME type.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("F09F8B18-5657-4505-BF70-B352014A1824")]
public class FentaVoHealthBoxFullMessageResponseDocument : IFentaVoHealthBoxFullMessageResponseDocument
{
    public string ContentPlainTextBase64 { get; set; }
    public string Title { get; set; }
    public string ContentBase64 { get; set; }
    public string Filename { get; set; }
    public string MimeType { get; set; }
}
