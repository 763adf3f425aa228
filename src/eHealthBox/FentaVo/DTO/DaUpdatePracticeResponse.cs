/*
 * A COM-exposed response to a practice update. It carries an enum response code, the CRM license
 * and practice codes, exceptions, and per-license results, with both arrays starting empty.
 */
using FentaVo.eHealthBox.FentaVo.Enums;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("d2244b98-1241-4a90-80b2-65e8c8e4b582")]
[ProgId("be.vendor.eHealthBox.DaUpdatePracticeResponse")]
public class DaUpdatePracticeResponse : IDaUpdatePracticeResponse, IResponseWithExceptions
{
    public ResponseCode ResponseCode { get; set; }
    public string CrmLicenseNumber { get; set; }
    public string PracticeCode { get; set; }
    public EhBoxException[] Exceptions { get; set; } = Array.Empty<EhBoxException>();
    public LicenseResponse[] Licenses { get; set; } = Array.Empty<LicenseResponse>();
}
