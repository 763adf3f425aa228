/*
 * Sender of an outgoing message, shaped like the receiver, with SenderType in place of
 * ReceiverType.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Exposed to COM through IDaFentaVoSendMessageRequestSender.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("4DE88CFC-464D-4979-9A75-FE40A6FF3A15")]
public class DaFentaVoSendMessageRequestSender : IDaFentaVoSendMessageRequestSender
{
    public string Id { get; set; }
    public string SenderType { get; set; }
    public string Quality { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
}
