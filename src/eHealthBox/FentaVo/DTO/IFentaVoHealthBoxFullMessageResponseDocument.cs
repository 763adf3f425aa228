/*
 * Dual COM interfaces for the main document of a received full message and for that message's
 * status; the document has the same fields as an attachment.
 */
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("AC47D28E-96BA-4A69-8584-EC8C27C31655")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFentaVoHealthBoxFullMessageResponseDocument
    {
        string ContentPlainTextBase64 { get; set; }
        string Title { get; set; }
        string ContentBase64 { get; set; }
        string Filename { get; set; }
        string MimeType { get; set; }
    }

    /// <summary>
    /// Status block of a full message, keyed by InternalId, with an int CodeType, code and message
    /// strings and a Success flag.
    /// </summary>
    [ComVisible(true)]
    [Guid("D2951CF5-A3F6-45FD-A0B5-AA869B167537")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFentaVoHealthBoxFullMessageResponseEhealthConnectorStatus
    {
        string InternalId { get; set; }
        int CodeType { get; set; }
        string Code { get; set; }
        string Message { get; set; }
        string ValvivexMessage { get; set; }
        bool Success { get; set; }
    }
}
