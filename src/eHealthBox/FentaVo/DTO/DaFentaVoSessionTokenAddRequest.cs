/*
 * Request to register a session token: SamlTokenXml holds the token as XML text, with Quality,
 * ObToken and the practice and user license numbers; ActieveVerstrekker is exposed through
 * ILoggerInfoRequest.
 */
using System.Runtime.InteropServices;
using FentaVo.Common.Logging.Models;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("A2452C2A-43DE-4E49-965F-5F8DAF532E82")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoSessionTokenAddRequest")]
    public class DaFentaVoSessionTokenAddRequest : IDaFentaVoSessionTokenAddRequest, ILoggerInfoRequest
    {
        public LogVerstrekker ActieveVerstrekker { get; set; }
        public string PracticeCRMLicenseNumber { get; set; }
        public string UserCRMLicenseNumber { get; set; }
        public string SamlTokenXml { get; set; }
        /// <summary>
        /// Quality is a plain string, and nothing here validates it.
        /// </summary>
        public string Quality { get; set; }
        public string ObToken { get; set; }
    }
}
