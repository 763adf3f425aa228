/*
 * Dual COM interface for a received full message: identifiers, source, dates, an error, an
 * encryption flag, the same content fields as a sent message, and a status.
 */
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("3B7BE901-0675-4656-9E61-3A23703FAD7F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFentaVoHealthBoxFullMessageResponseMessage
    {
        string InternalId { get; set; }
        string ExternalId { get; set; }
        int Source { get; set; }
        System.DateTime CreUtcDate  { get; set; }
        /// <summary>
        /// DateTime is not nullable, so even an unread message carries some ReadDate value.
        /// </summary>
        System.DateTime ReadDate { get; set; }
        FentaVoHealthBoxFullMessageResponseError Error { get; set; }
        System.DateTime PublicationDateTime { get; set; }
        System.DateTime ExpirationDateTime { get; set; }
        Boolean IsEncrypted { get; set; }
        string Subject { get; set; }
        FentaVoHealthBoxFullMessageResponseDocument Document { get; set; }
        string FreeText { get; set; }
        FentaVoHealthBoxFullMessageResponseSender Sender { get; set; }
        FentaVoHealthBoxFullMessageResponseReceiver[] Receivers { get; set; }
        string PatientInss { get; set; }
        FentaVoHealthBoxFullMessageResponseCustomMeta[] CustomMetas { get; set; }
        FentaVoHealthBoxFullMessageResponseAttachment[] Attachments { get; set; }
        string ContentType { get; set; }
        Boolean Important { get; set; }
        /// <summary>
        /// This status type adds InternalId to the code fields used by the send-side status.
        /// </summary>
        FentaVoHealthBoxFullMessageResponseEhealthConnectorStatus Status { get; set; }
    }
}
