/*
 * Status of a message fetch: numeric type, text code, messages, success flag and the reported exit
 * method.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("382AB7DF-3C8A-41AC-AA23-39F303D0689F")]
[ProgId("be.nortenix.eHealthBox.DaFentaVoGetMessagesResponseStatus")]
public class DaFentaVoGetMessagesResponseStatus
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
    /// <summary>
    /// Unlike the certificate and session-token statuses, this one carries ExitMethod.
    /// </summary>
    public string ExitMethod { get; set; }
}
