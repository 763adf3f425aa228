/*
 * Dual COM interface for the read-status outcome of one message, keyed by InternalId and carrying
 * its own status.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("1A243D47-831E-441D-B749-A6A44260F3A0")]
    [InterfaceType( ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSetReadStatusMessageResponse
    {
        string InternalId { get; set; }
        DaFentaVoSetReadStatusResponseStatus EhealthConnectorStatus { get; set; }
    }
}
