/*
 * A COM-exposed response for setting the supplier. It holds a connector status and an exception
 * list, both created non-null by default.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("3664B864-565B-426D-B910-B805AD7DAFBE")]
[ProgId("be.vendor.eHealthBox.DaFentaVoSetSupplierResponse")]
public class DaFentaVoSetSupplierResponse : IDaFentaVoSetSupplierResponse, IResponseWithExceptions
{
    public EhBoxException[] Exceptions { get; set; } = [];

    public DaFentaVoSetSupplierResponseStatus EhealthConnectorStatus { get; set; } = new();
}
