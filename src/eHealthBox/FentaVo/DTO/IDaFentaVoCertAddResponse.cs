/*
 * Dual COM interface with a fixed GUID that lets COM clients read and set a cert-add status and
 * its EhBoxException list.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[Guid("132B6EBC-6E43-47DE-9654-94FAE95671C1")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IDaFentaVoCertAddResponse
{
    DaFentaVoCertAddResponseStatus Status { get; set; }
    EhBoxException[] Exceptions { get; set; }
}
