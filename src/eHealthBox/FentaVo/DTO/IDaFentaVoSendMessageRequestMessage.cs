/*
 * Dual COM interface for the message part of a send request: subject, main document, free text,
 * sender, receivers, PatientInss, custom metas, attachments, content type and an importance flag.
 */
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("69373BAC-B3A4-4B9A-92E0-553E7D641BD0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSendMessageRequestMessage
    {
        string Subject { get; set; }
        DaFentaVoSendMessageRequestDocument Document { get; set; }
        string FreeText { get; set; }
        DaFentaVoSendMessageRequestSender Sender { get; set; }
        /// <summary>
        /// One sender but an array of receivers, so a message can be addressed to several at once.
        /// </summary>
        DaFentaVoSendMessageRequestReceiver[] Receivers { get; set; }
        string PatientInss { get; set; }
        DaFentaVoSendMessageRequestCustomMeta[] CustomMetas { get; set; }
        DaFentaVoSendMessageRequestAttachment[] Attachments { get; set; }
        string ContentType { get; set; }
        Boolean Important { get; set; }
    }
}
