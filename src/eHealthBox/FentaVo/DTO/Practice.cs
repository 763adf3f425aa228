/*
 * A COM-exposed description of one practice installation: its id, version, name, CRM license
 * number, code and language.
 */
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("13ae4a4d-88d5-4ee3-88ac-e93230efa2d9")]
[ProgId("be.vendor.eHealthBox.Practice")]
public class Practice: IPractice
{
    /// <summary>
    /// DaUpdatePracticeRequest computes its token from this value, so changing it changes that
    /// token.
    /// </summary>
    public Guid InstallationId { get; set; }
    public string DentAdminVersion { get; set; }
    public string PracticeName { get; set; }
    public string CrmLicenseNumber { get; set; }
    public string PracticeCode { get; set; }

    /// <summary>
    /// Refers to the language of the practice (1 = French, 2 = Dutch)
    /// </summary>
    public int Language { get; set; }
}
