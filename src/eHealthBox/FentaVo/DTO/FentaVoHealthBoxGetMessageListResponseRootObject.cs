using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("2258AF1C-4C85-409D-A3E2-DABD11F614F2")]
public class FentaVoHealthBoxGetMessageListResponseRootObject
{
    public FentaVoHealthBoxFullMessageResponseMessage[] Messages { get; set; } = new FentaVoHealthBoxFullMessageResponseMessage[0];
    /// <summary>
    /// Number of messages that match on the server, which can be more than Messages holds.
    /// </summary>
    public int NbrMessages { get; set; }
    public FentaVoHealthBoxFullMessageResponseEhealthConnectorStatus Status { get; set; } = new FentaVoHealthBoxFullMessageResponseEhealthConnectorStatus();
}
