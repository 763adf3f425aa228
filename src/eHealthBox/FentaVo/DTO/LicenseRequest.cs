/*
 * COM class, creatable by its ProgId and reached through ILicenseRequest, that adds one
 * IsHoofdVerstrekker flag to what License holds.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("03E40097-1BCF-4885-961F-E7B33A205A5B")]
[ProgId("be.nortenix.eHealthBox.LicenseRequest")]
public class LicenseRequest : License, ILicenseRequest
{
    public bool IsHoofdVerstrekker { get; set; }
}
