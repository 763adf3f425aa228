/*
 * Attachment of a fetched message: base64 content and a plain-text base64 rendering, with title,
 * file name and MIME type.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Exposed to COM through its attachment interface.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("1F26D1A7-811F-402C-A23A-3734BEF96AA6")]
public class FentaVoHealthBoxFullMessageResponseAttachment : IFentaVoHealthBoxFullMessageResponseAttachment
{
    public string ContentPlainTextBase64 { get; set; }
    public string Title { get; set; }
    public string ContentBase64 { get; set; }
    public string Filename { get; set; }
    public string MimeType { get; set; }
}
