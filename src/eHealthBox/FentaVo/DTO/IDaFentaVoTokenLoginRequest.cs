/*
 * Dual COM interface for a token-login request that holds only the three ILoggerInfoRequest
 * fields, redeclared with new so COM clients can reach them.
 */
using FentaVo.Common.Logging.Models;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("BC22A81B-5990-4F98-B70B-8B72F4F41D1B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoTokenLoginRequest : ILoggerInfoRequest
    {
        new LogVerstrekker ActieveVerstrekker { get; set; }
        new string PracticeCRMLicenseNumber { get; set; }
        new string UserCRMLicenseNumber { get; set; }
    }
}
