/*
 * Dual COM interface for updating a practice: one practice record, plus arrays of licence requests
 * and providers.
 */
using FentaVo.Common.Logging.Models;
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("2922c5de-cf3b-40a6-8fe3-6ab273d4ef87")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaUpdatePracticeRequest
    {
        Practice Practice { get; set; }
        LicenseRequest[] Licenses { get; set; }
        LogVerstrekker[] Verstrekkers { get; set; }
    }
}
