/*
 * Dual COM interface for an attachment of a received full message, holding base64 content, a
 * plain-text base64 variant, a title, a filename and a MIME type.
 */
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("8BCD213A-0ACE-4B0E-B434-5A055F2DCCB9")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFentaVoHealthBoxFullMessageResponseAttachment
    {
        string ContentPlainTextBase64 { get; set; }
        string Title { get; set; }
        string ContentBase64 { get; set; }
        string Filename { get; set; }
        string MimeType { get; set; }
    }
}
