/*
 * Request for the cert-add call: Base64String and Password travel with ObToken and the practice
 * and user license numbers, and ActieveVerstrekker is exposed through ILoggerInfoRequest.
 */
using System.Runtime.InteropServices;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.Mappers;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("068975C3-A948-4F99-B4CE-47952F087953")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoCertAddRequest")]
    public class DaFentaVoCertAddRequest : IDaFentaVoCertAddRequest, ILoggerInfoRequest
    {

        public LogVerstrekker ActieveVerstrekker { get; set; }
        /// <summary>
        /// Base64-encoded text, kept as a string so it crosses COM like the other fields.
        /// </summary>
        public string Base64String { get; set; }
        public string Password { get; set; }
        public string ObToken { get; set; }
        public string PracticeCRMLicenseNumber { get; set; }
        public string UserCRMLicenseNumber { get; set; }
    }
}
