/*
 * A COM-exposed login request holding only the logging data: the active provider and the user and
 * practice CRM license numbers.
 */
using FentaVo.Common.Logging.Models;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("19705CAA-22AA-4A86-B34D-35640ECD916B")]
[ProgId("be.vendor.eHealthBox.DaFentaVoTokenLoginRequest")]
public class DaFentaVoTokenLoginRequest : IDaFentaVoTokenLoginRequest, ILoggerInfoRequest
{
    public LogVerstrekker? ActieveVerstrekker { get; set; }
    public string? UserCRMLicenseNumber { get; set; }
    public string? PracticeCRMLicenseNumber { get; set; }
}
