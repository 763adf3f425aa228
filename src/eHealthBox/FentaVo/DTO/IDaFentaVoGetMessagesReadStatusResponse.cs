/*
 * Dual COM interface pairing an array of per-message read states with the EhBoxException entries
 * gathered for the same call.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[Guid("7E0429BC-5167-44DD-86AA-2BAC9639CE40")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IDaFentaVoGetMessagesReadStatusResponse
{
    DaFentaVoGetMessagesReadStatus[] ReadStates { get; set; }
    EhBoxException[] Exceptions { get; set; }
}
