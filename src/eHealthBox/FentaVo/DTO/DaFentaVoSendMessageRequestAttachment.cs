/*
 * One attachment of an outgoing message, with content as base64 text plus title, file name and
 * MIME type.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("0A655AE1-4D9F-4554-957F-0C7D054A7AA4")]
public class DaFentaVoSendMessageRequestAttachment
{
    public string Title { get; set; }
    public string ContentBase64 { get; set; }
    public string Filename { get; set; }
    public string MimeType { get; set; }
}
