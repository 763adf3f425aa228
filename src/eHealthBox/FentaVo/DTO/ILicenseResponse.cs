/*
 * Dual COM interface for the result of one licence in a practice update: a LicenseResponseCode
 * plus the same holder and licence fields as ILicense.
 */
using FentaVo.eHealthBox.FentaVo.Enums;
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("500ee5fc-ca1b-4fa4-95de-b78cc25d5480")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ILicenseResponse
    {
        LicenseResponseCode LicenseResponseCode { get; set; }
        string Naam { get; set; }
        string Voornaam { get; set; }
        string Insz { get; set; }
        int Language { get; set; }
        string CrmLicenseNumber { get; set; }
        System.DateTime LicenseEndTime { get; set; }
    }
}
