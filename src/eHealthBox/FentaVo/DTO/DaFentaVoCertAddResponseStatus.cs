/*
 * Status of a certificate upload as reported back: numeric type, text code, messages and a success
 * flag.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// The fixed Guid and ProgId identify it to COM clients.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("EF1681B6-2C45-48BF-AF72-BB36BCDD252A")]
[ProgId("be.nortenix.eHealthBox.DaFentaVoCertAddResponseStatus")]
public class DaFentaVoCertAddResponseStatus
{
    /// <summary>
    /// Read from and written to JSON as "Type".
    /// </summary>
    [JsonProperty("Type")]
    public int CodeType { get; set; }
    /// <summary>
    /// Text code, separate from the numeric CodeType.
    /// </summary>
    public string Code { get; set; }
    public string Message { get; set; }
    public string ValvivexMessage { get; set; }
    public bool Success { get; set; }
}
