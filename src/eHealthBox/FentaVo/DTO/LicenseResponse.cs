/*
 * COM class, creatable by its ProgId and reached through ILicenseResponse, that adds a
 * LicenseResponseCode enum value to what License holds.
 */
using FentaVo.eHealthBox.FentaVo.Enums;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("FC5C1D77-6A43-4B2B-B125-912BE1196590")]
[ProgId("be.nortenix.eHealthBox.LicenseResponse")]
public class LicenseResponse : License, ILicenseResponse
{
    public LicenseResponseCode LicenseResponseCode { get; set; }
}
