/*
 * Status of adding a session token: numeric type, text code, messages and a success flag, shaped
 * like the certificate status.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// The fixed Guid and ProgId identify it to registered COM clients.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("F1BD7660-82FF-40DB-8CA3-344ED2687471")]
[ProgId("be.nortenix.eHealthBox.DaFentaVoSessionTokenAddResponseStatus")]
public class DaFentaVoSessionTokenAddResponseStatus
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
}
