/*
 * Dual COM interface for a request that sets read status: InternalIds picks the messages and
 * IsRead gives the flag, along with folder, environment, token and licence data.
 */
using FentaVo.Common.Logging.Models;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("611C7718-1820-4617-AF51-8D1B83A96E08")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSetReadStatusRequest : ILoggerInfoRequest
    {
        LogVerstrekker ActieveVerstrekker { get; set; }
        string PracticeCRMLicenseNumber { get; set; }
        string UserCRMLicenseNumber { get; set; }
        /// <summary>
        /// An array, so one request can cover many messages.
        /// </summary>
        int[] InternalIds { get; set; }
        bool HasMultipleQualities { get; set; }
        bool IsRead { get; set; }
        string EHealthEnvironment { get; set; }
        string Folder { get; set; }
        int MessageDeleteStrategy { get; set; }
        string AssertionID { get; set; }
        string ObToken { get; set; }
    }
}
