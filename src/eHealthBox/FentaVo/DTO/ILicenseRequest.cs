/*
 * Dual COM interface for one entry in the Licenses array of a practice update; it has the same
 * fields as ILicense plus the IsHoofdVerstrekker flag.
 */
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("6f0b5d3b-4ef6-4f37-8f70-3a9025482710")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILicenseRequest
    {
        bool IsHoofdVerstrekker { get; set; }
        string Naam { get; set; }
        string Voornaam { get; set; }
        string Insz { get; set; }
        int Language { get; set; }
        string CrmLicenseNumber { get; set; }
        System.DateTime LicenseEndTime { get; set; }
    }
}
