/*
 * Addressee as read back from a fetched message, with the same fields as the outgoing receiver.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Exposed to COM through its receiver interface.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("FEB327B9-2822-4989-9C92-33BC037770A8")]
public class FentaVoHealthBoxFullMessageResponseReceiver : IFentaVoHealthBoxFullMessageResponseReceiver
{
    public string Id { get; set; }
    public string ReceiverType { get; set; }
    public string Quality { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
}
