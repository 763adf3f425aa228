/*
 * Dual COM interface for a licence holder: Naam, Voornaam and Insz, a Language int, the CRM
 * licence number and its end time.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("ef43278f-578c-4f07-88ae-742a5e9e6b8a")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILicense
    {
        string Naam { get; set; }
        string Voornaam { get; set; }
        string Insz { get; set; }

        int Language { get; set; }
        string CrmLicenseNumber { get; set; }
        System.DateTime LicenseEndTime { get; set; }
    }
}
