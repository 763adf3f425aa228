/*
 * Dual COM interface for a supplier-setting request, carrying the environment, delete strategy,
 * token and logging fields.
 */
using FentaVo.Common.Logging.Models;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("65BC5904-8EF2-496C-94F6-B00DECF3691E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSetSupplierRequest : ILoggerInfoRequest
    {
        string EHealthEnvironment { get; set; }
        int MessageDeleteStrategy { get; set; }
        string ObToken { get; set; }
        /// <summary>
        /// Redeclared from ILoggerInfoRequest, since a COM interface exposes only its own members.
        /// </summary>
        LogVerstrekker ActieveVerstrekker { get; set; }
        string PracticeCRMLicenseNumber { get; set; }
        string UserCRMLicenseNumber { get; set; }
    }
}
