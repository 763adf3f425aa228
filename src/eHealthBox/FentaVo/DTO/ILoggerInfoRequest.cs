/*
 * Dual COM interface for the provider and licence fields that the request types share; derived
 * request interfaces repeat them so COM clients can reach them.
 */
using FentaVo.Common.Logging.Models;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("D5E2B065-9081-429C-85E3-08EB6A9A4741")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILoggerInfoRequest
    {
        LogVerstrekker ActieveVerstrekker { get; set; }
        string PracticeCRMLicenseNumber { get; set; }
        string UserCRMLicenseNumber { get; set; }
    }
}
