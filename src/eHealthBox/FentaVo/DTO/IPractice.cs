/*
 * Dual COM interface for a practice record: an installation GUID, a version string, the name, the
 * CRM licence number, the practice code and a language int.
 */
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("9fc34a92-3ebd-400c-beea-65e6ccc157ea")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IPractice
    {
        Guid InstallationId { get; set; }
        string DentAdminVersion { get; set; }
        string PracticeName { get; set; }
        string CrmLicenseNumber { get; set; }
        string PracticeCode { get; set; }
        int Language { get; set; }
    }
}
