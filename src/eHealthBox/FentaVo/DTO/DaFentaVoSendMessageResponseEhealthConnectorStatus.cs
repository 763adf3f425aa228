/*
 * A COM-exposed status describing how an eHealth connector call ended: the exit method, a code
 * type, a code, two messages and a success flag.
 */
using Newtonsoft.Json;
using FentaVo.eHealthBox.FentaVo.Enums;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("115BA823-1421-4547-BA0B-EAD5F826A7F3")]
public class DaFentaVoSendMessageResponseEhealthConnectorStatus : IDaFentaVoSendMessageResponseEhealthConnectorStatus
{
    public string ExitMethod { get; set; }

    /// <summary>
    /// JSON reads and writes this as "Type", and it is stored as the enum field. Both directions
    /// use a plain cast, so an integer with no matching enum member is kept unchanged.
    /// </summary>
    [JsonProperty("Type")]
    public int CodeType
    {
        get => (int)_type; set => _type = (FentaVoCodeType)value;
    }

    private FentaVoCodeType _type;

    public string Code { get; set; }
    public string Message { get; set; }
    public string ValvivexMessage { get; set; }
    public bool Success { get; set; }
}
