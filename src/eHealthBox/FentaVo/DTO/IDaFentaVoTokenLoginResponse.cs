/*
 * Dual COM interface that returns a token string, a DaFentaVoResponseStatus and the EhBoxException
 * entries for the call.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[Guid("4FB002DD-BCB3-4A7D-8E3D-2B19B79C1DA5")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IDaFentaVoTokenLoginResponse
{
    string Token { get; set; }
    DaFentaVoResponseStatus Status { get; set; }
    EhBoxException[] Exceptions { get; set; }
}
