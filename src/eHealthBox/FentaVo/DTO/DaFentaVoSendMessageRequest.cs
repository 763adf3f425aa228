/*
 * A COM-exposed request to send one message. It carries the session token and assertion, the
 * message itself, three receipt flags, a delete-strategy number and the eHealth environment. It
 * also holds the active provider and CRM license numbers that its logging interface exposes.
 * Because it implements four interfaces, one object can serve each of those request roles.
 */
using FentaVo.Common.Logging.Models;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("99853E43-F3F2-46C4-B461-16157F15C115")]
public class DaFentaVoSendMessageRequest : IDaFentaVoSendMessageRequest, ILoggerInfoRequest, IDaFentaVoSetSupplierRequest, IOxyBoxExecuteAfterLoginRequest
{
    public string? ObToken { get; set; }
    public string? AssertionID { get; set; }
    public DaFentaVoSendMessageRequestMessage? Message { get; set; }
    public bool UsePublicationReceipt { get; set; }
    public bool UseReceivedReceipt { get; set; }
    public bool UseReadReceipt { get; set; }
    public LogVerstrekker? ActieveVerstrekker { get; set; }
    public string? PracticeCRMLicenseNumber { get; set; }
    public string? UserCRMLicenseNumber { get; set; }
    public int MessageDeleteStrategy { get; set; }
    public string? EHealthEnvironment { get; set; }
}
