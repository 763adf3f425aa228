/*
 * Sender as read back from a fetched message, with the same fields as the outgoing sender.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Exposed to COM through its sender interface.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("FBE329FE-C06F-48D7-915B-22D753EC7C5D")]
public class FentaVoHealthBoxFullMessageResponseSender : IFentaVoHealthBoxFullMessageResponseSender
{
    public string Id { get; set; }
    public string SenderType { get; set; }
    public string Quality { get; set; }
    public string FirstName { get; set; }
    public string LastName { get; set; }
}
