/*
 * Main document of an outgoing message: base64 content, file name and MIME type, with no title,
 * unlike attachments.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("901E6C17-9D7F-4767-A44A-F4C4E8EFBD05")]
public class DaFentaVoSendMessageRequestDocument
{
    public string ContentBase64 { get; set; }
    public string Filename { get; set; }
    public string MimeType { get; set; }
}
