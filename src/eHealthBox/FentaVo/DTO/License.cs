/*
 * An abstract COM-exposed base class holding the license data shared by subclasses: name, first
 * name, INSZ, language, CRM license number and end time.
 */
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("cfaf830a-e2b4-4794-8567-c0102d856682")]
[ProgId("be.vendor.eHealthBox.License")]
public abstract class License: ILicense
{
    public string Naam { get; set; }
    public string Voornaam { get; set; }
    public string Insz { get; set; }
    public int Language { get; set; }
    public string CrmLicenseNumber { get; set; }
    public DateTime LicenseEndTime { get; set; }
}
