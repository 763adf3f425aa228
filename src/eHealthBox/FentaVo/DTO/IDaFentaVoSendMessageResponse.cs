/*
 * Dual COM interface for a send result: connector status, the MessageId and InternalId, and any
 * exceptions.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("C674AC59-0BB8-4196-B173-112E1726C81A")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSendMessageResponse : IResponseWithExceptions
    {
        DaFentaVoSendMessageResponseEhealthConnectorStatus EhealthConnectorStatus { get; set; }
        string MessageId { get; set; }
        string InternalId { get; set; }
        /// <summary>
        /// Redeclares IResponseWithExceptions.Exceptions so COM clients see it on this interface.
        /// </summary>
        EhBoxException[] Exceptions { get; set; }
    }
}
