/*
 * Dual COM interfaces for the receivers and the single sender of a received full message,
 * mirroring the send-side receiver and sender shapes.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("51244FFD-63F8-493E-8ECE-307DD87107C9")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFentaVoHealthBoxFullMessageResponseReceiver
    {
        string Id { get; set; }
        string ReceiverType { get; set; }
        string Quality { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
    }

    [ComVisible(true)]
    [Guid("8559D6E5-AFD3-4397-AE71-451F0F6B1054")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFentaVoHealthBoxFullMessageResponseSender
    {
        /// <summary>
        /// Same fields as the receiver, with SenderType in place of ReceiverType.
        /// </summary>
        string Id { get; set; }
        string SenderType { get; set; }
        string Quality { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
    }
}
