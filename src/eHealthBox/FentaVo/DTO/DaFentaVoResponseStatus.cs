/*
 * General status for the COM host: message, success flag and an error code held as text, not a
 * number.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Reached through IDaFentaVoResponseStatus.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("1AB59A42-318B-4B1C-B3BA-E974997358AD")]
[ProgId("be.nortenix.eHealthBox.DaFentaVoResponseStatus")]
public class DaFentaVoResponseStatus : IDaFentaVoResponseStatus
{
    public string Message { get; set; }
    public bool Success { get; set; }
    public string ValvivexMessage { get; set; }
    public string ErrorCode { get; set; }
}
