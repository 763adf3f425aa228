/*
 * Models one full eHealth box message for Newtonsoft.Json: identifiers and dates, Subject,
 * FreeText, PatientInss, flags, the nested Error, Document and Sender objects, the Receivers,
 * CustomMetas and Attachments arrays, and the connector status.
 */
using System;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using FentaVo.eHealthBox.FentaVo.Mappers.JsonConverter;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("0B3F7A65-6452-42AA-8DFC-F5A1E1BBF7DB")]
    [ClassInterface(ClassInterfaceType.None)]
    public class FentaVoHealthBoxFullMessageResponseMessage : IFentaVoHealthBoxFullMessageResponseMessage
    {
        /// <summary>
        /// A string, like InternalId in the read-status types.
        /// </summary>
        public string InternalId { get; set; }

        public string ExternalId { get; set; }
        public int Source { get; set; }

        /// <summary>
        /// Each of the four dates goes through NullableDateTimeConverter during JSON conversion,
        /// although the property itself is a non-nullable DateTime.
        /// </summary>
        [JsonConverter(typeof(NullableDateTimeConverter))]
        public DateTime CreUtcDate { get; set; }

        [JsonConverter(typeof(NullableDateTimeConverter))]
        public DateTime ReadDate { get; set; }

        [JsonConverter(typeof(NullableDateTimeConverter))]
        public DateTime PublicationDateTime { get; set; }

        [JsonConverter(typeof(NullableDateTimeConverter))]
        public DateTime ExpirationDateTime { get; set; }

        public bool IsEncrypted { get; set; }
        public string Subject { get; set; }
        public string FreeText { get; set; }
        public string PatientInss { get; set; }
        public string ContentType { get; set; }
        public bool Important { get; set; }
        /// <summary>
        /// Error, Document and Sender start as new instances and the three arrays start empty, so a
        /// message deserialized without those properties still exposes non-null values.
        /// </summary>
        public FentaVoHealthBoxFullMessageResponseError Error { get; set; } = new FentaVoHealthBoxFullMessageResponseError();
        public FentaVoHealthBoxFullMessageResponseDocument Document { get; set; } = new FentaVoHealthBoxFullMessageResponseDocument();
        public FentaVoHealthBoxFullMessageResponseSender Sender { get; set; } = new FentaVoHealthBoxFullMessageResponseSender();
        public FentaVoHealthBoxFullMessageResponseReceiver[] Receivers { get; set; } = new FentaVoHealthBoxFullMessageResponseReceiver[0];
        public FentaVoHealthBoxFullMessageResponseCustomMeta[] CustomMetas { get; set; } = new FentaVoHealthBoxFullMessageResponseCustomMeta[0];
        public FentaVoHealthBoxFullMessageResponseAttachment[] Attachments { get; set; } = new FentaVoHealthBoxFullMessageResponseAttachment[0];

        /// <summary>
        /// Bound to the JSON name EhealthConnectorStatus while the C# property is named Status; it
        /// starts as a new instance.
        /// </summary>
        [JsonProperty("EhealthConnectorStatus")]
        public FentaVoHealthBoxFullMessageResponseEhealthConnectorStatus Status { get; set; } = new FentaVoHealthBoxFullMessageResponseEhealthConnectorStatus();
    }
}
