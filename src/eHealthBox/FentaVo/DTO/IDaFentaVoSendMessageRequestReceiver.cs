/*
 * Dual COM interface for one receiver in a message's Receivers array, giving Id and ReceiverType
 * plus Quality and the two name fields.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("3E44C8DE-E016-4E25-98EF-8B74EF03AC37")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSendMessageRequestReceiver
    {
        string Id { get; set; }
        string ReceiverType { get; set; }
        string Quality { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
    }
}
