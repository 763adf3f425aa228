/*
 * COM-visible request for the CertAdd call. Its content arrives as a Base64 string with a
 * password, alongside the token, the active verstrekker, and the practice and user CRM license
 * numbers.
 */
using System.Runtime.InteropServices;
using FentaVo.Common.Logging.Models;


namespace FentaVo.eHealthBox.FentaVo.DTO
{
    #region Request
    [Guid("34B37DBF-508A-4A1A-AA29-CAC1A91787F8")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoCertAddRequest : ILoggerInfoRequest
    {
        string Base64String { get; set; }

        string Password { get; set; }

        string ObToken { get; set; }

        LogVerstrekker ActieveVerstrekker { get; set; }

        string PracticeCRMLicenseNumber { get; set; }

        string UserCRMLicenseNumber { get; set; }
    }
    #endregion
}
