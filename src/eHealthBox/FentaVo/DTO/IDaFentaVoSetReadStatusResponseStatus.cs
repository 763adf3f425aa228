/*
 * Dual COM interface for a read-status outcome, carrying the message InternalId, the code fields,
 * a Success flag and a free ExitMethod string.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    /// <summary>
    /// Read-status outcome. CodeType uses the FentaVoCodeType values as an int.
    /// </summary>
    [ComVisible(true)]
    [Guid("9FD83F69-5202-44F7-97FE-B5C308ED764B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSetReadStatusResponseStatus
    {
        string InternalId { get; set; }
        int CodeType { get; set; }
        string Code { get; set; }
        string Message { get; set; }
        string ValvivexMessage { get; set; }
        bool Success { get; set; }
        string ExitMethod { get; set; }
    }
}
