/*
 * Dual COM interface for the practice-update result: a ResponseCode, per-licence results, the CRM
 * licence number, the practice code and any exceptions.
 */
using FentaVo.eHealthBox.FentaVo.Enums;
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("4c15c7d1-d04a-4281-88a5-14f6b898f4b8")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaUpdatePracticeResponse
    {
        EhBoxException[] Exceptions { get; set; }
        ResponseCode ResponseCode { get; set; }
        string CrmLicenseNumber { get; set; }
        LicenseResponse[] Licenses { get; set; }
        string PracticeCode { get; set; }
    }
}
