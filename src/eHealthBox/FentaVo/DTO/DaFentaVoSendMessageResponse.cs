/*
 * Result of sending a message: connector status, the message and internal ids assigned, and
 * exceptions.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("94821A91-AB30-4586-8048-686927002CEC")]
[ProgId("be.nortenix.eHealthBox.DaFentaVoSendMessageResponse")]
public class DaFentaVoSendMessageResponse : IDaFentaVoSendMessageResponse, IResponseWithExceptions
{
    /// <summary>
    /// Created with the object rather than left null.
    /// </summary>
    public DaFentaVoSendMessageResponseEhealthConnectorStatus EhealthConnectorStatus { get; set; } = new DaFentaVoSendMessageResponseEhealthConnectorStatus();
    public string MessageId { get; set; }
    public string InternalId { get; set; }
    /// <summary>
    /// Empty, not null, until set.
    /// </summary>
    public EhBoxException[] Exceptions { get; set; } = new EhBoxException[0];
}
