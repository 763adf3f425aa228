/*
 * Dual COM interface for the single sender of a message; same shape as a receiver, with SenderType
 * in place of ReceiverType.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("040FE3AD-C9A4-49B4-8486-DADAC75D137F")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSendMessageRequestSender
    {
        string Id { get; set; }
        string SenderType { get; set; }
        string Quality { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
    }
}
