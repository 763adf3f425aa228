/*
 * A COM-creatable request, fixed by its GUID and ProgId, that carries the practice and user
 * license numbers plus the ActieveVerstrekker value exposed through ILoggerInfoRequest.
 */
using System.Runtime.InteropServices;
using FentaVo.Common.Logging.Models;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("D6F05023-608D-4299-B8E9-191F967EA7C2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaActivateFentaVoRequest")]
    public class DaActivateFentaVoRequest : IDaActivateFentaVoRequest, ILoggerInfoRequest
    {
        public string PracticeCRMLicenseNumber { get; set; }
        public string UserCRMLicenseNumber { get; set; }
        public LogVerstrekker ActieveVerstrekker { get; set; }
    }
}
