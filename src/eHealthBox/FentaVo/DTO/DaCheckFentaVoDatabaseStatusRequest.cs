/*
 * COM request naming, by the user's CRM licence number, the database whose status is to be
 * checked.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("6C0CC687-04F0-4E49-8560-E3E204252498")]
[ProgId("be.nortenix.eHealthBox.DaCheckFentaVoDatabaseStatusRequest")]
public class DaCheckFentaVoDatabaseStatusRequest
{
    public string UserCRMLicenseNumber { get; set; }
}
