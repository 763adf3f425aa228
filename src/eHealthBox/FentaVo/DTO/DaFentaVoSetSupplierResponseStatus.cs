/*
 * Status of choosing the supplier for a session: numeric type, text code, messages, success flag
 * and exit method.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Reached through IDaFentaVoSetSupplierResponseStatus; the Guid stays fixed so registered COM
/// clients keep finding it.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("A63DCEA2-6926-40E3-A7B0-5EF536E897B6")]
[ProgId("be.nortenix.eHealthBox.DaFentaVoSetSupplierResponseStatus")]
public class DaFentaVoSetSupplierResponseStatus : IDaFentaVoSetSupplierResponseStatus
{
    /// <summary>
    /// Read from and written to JSON as "Type".
    /// </summary>
    [JsonProperty("Type")]
    public int CodeType { get; set; }
    public string Code { get; set; }
    public string Message { get; set; }
    public string ValvivexMessage { get; set; }
    public bool Success { get; set; }
    public string ExitMethod { get; set; }
}
