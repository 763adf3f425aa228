/*
 * Dual COM interface holding a set-supplier status, under the name EhealthConnectorStatus, and the
 * EhBoxException entries for the call.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[Guid("5F2EBFDF-E8C9-4D5D-8421-6C57BF688B24")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IDaFentaVoSetSupplierResponse
{
    DaFentaVoSetSupplierResponseStatus EhealthConnectorStatus { get; set; }
    EhBoxException[] Exceptions { get; set; }
}
