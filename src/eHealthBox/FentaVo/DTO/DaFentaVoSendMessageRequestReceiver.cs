/*
 * Addressee of an outgoing message: an id with its receiver type and quality, plus first and last
 * name.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Exposed to COM through IDaFentaVoSendMessageRequestReceiver.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("07FF3136-6747-4024-892C-9EBB31746BCB")]
public class DaFentaVoSendMessageRequestReceiver : IDaFentaVoSendMessageRequestReceiver
{
    public string Id { get; set; }
    public string ReceiverType { get; set; }
    public string Quality { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
}
