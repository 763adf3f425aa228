/*
 * Result of fetching messages: IsOnline, AllMsgsReturned and MaxInternalId describe the fetch,
 * EhealthConnectorStatus the connector outcome, Messages the message list root, and Exceptions any
 * errors.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("2EF20C3D-99B2-446D-B43F-7ED46F9DDC68")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoGetMessagesResponse")]
    public class DaFentaVoGetMessagesResponse : IDaFentaVoGetMessagesResponse, IResponseWithExceptions
    {
        public bool IsOnline { get; set; }
        public bool AllMsgsReturned { get; set; }
        public int MaxInternalId { get; set; }
        /// <summary>
        /// Status, Messages and Exceptions are created at construction, so each starts non-null and
        /// empty rather than null.
        /// </summary>
        public DaFentaVoGetMessagesResponseStatus EhealthConnectorStatus { get; set; } = new DaFentaVoGetMessagesResponseStatus();
        public FentaVoHealthBoxGetMessageListResponseRootObject Messages { get; set; } = new FentaVoHealthBoxGetMessageListResponseRootObject();
        public EhBoxException[] Exceptions { get; set; } = new EhBoxException[0];
    }
}
