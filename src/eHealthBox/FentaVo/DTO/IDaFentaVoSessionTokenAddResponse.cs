/*
 * Dual COM interface that returns an assertion ID string next to a typed status and the
 * EhBoxException entries for the call.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[Guid("799AA363-6F7F-4682-AD3B-8185DC850398")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IDaFentaVoSessionTokenAddResponse
{
    string AssertionID { get; set; }
    DaFentaVoSessionTokenAddResponseStatus Status { get; set; }
    EhBoxException[] Exceptions { get; set; }
}
