/*
 * Dual COM interface for a response status: a success flag, an error code and two message texts,
 * all settable.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[Guid("E99D604D-9C80-478C-A50C-61F68B6CFFFA")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
public interface IDaFentaVoResponseStatus
{
    string Message { get; set; }
    bool Success { get; set; }
    string ValvivexMessage { get; set; }
    string ErrorCode { get; set; }
}
