/*
 * Dual COM status interface: an integer code type, a text code, two message texts, a success flag
 * and an ExitMethod string.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[Guid("106E341E-5F2B-4797-854D-CDB876EE7E53")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IDaFentaVoSetSupplierResponseStatus
{
    int CodeType { get; set; }
    string Code { get; set; }
    string Message { get; set; }
    string ValvivexMessage { get; set; }
    bool Success { get; set; }
    string ExitMethod { get; set; }
}
