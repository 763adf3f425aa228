/*
 * Result of marking a message read or unread: its internal id and the connector status.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("5ECBC23E-0C5B-423A-A301-4E3C3B99BAE7")]
[ProgId("be.nortenix.eHealthBox.DaFentaVoSetReadStatusMessageResponse")]
public class DaFentaVoSetReadStatusMessageResponse : IDaFentaVoSetReadStatusMessageResponse
{
    public string InternalId { get; set; }
    /// <summary>
    /// Created with the object rather than left null.
    /// </summary>
    public DaFentaVoSetReadStatusResponseStatus EhealthConnectorStatus { get; set; } = new DaFentaVoSetReadStatusResponseStatus();
}
