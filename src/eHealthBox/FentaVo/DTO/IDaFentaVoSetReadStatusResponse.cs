/*
 * Dual COM interface for a read-status result: one MessageResponses entry per message, plus an
 * overall connector status and any exceptions.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("8FEB476B-0DEE-4640-9E6A-7306698E4B9B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSetReadStatusResponse
    {
        DaFentaVoSetReadStatusMessageResponse[] MessageResponses { get; set; }
        DaFentaVoSetReadStatusResponseStatus EhealthConnectorStatus { get; set; }
        EhBoxException[] Exceptions { get; set; }
    }
}
