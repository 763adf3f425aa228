/*
 * A COM-exposed request to update a practice. It carries the practice, its licenses and providers,
 * plus a token derived from the practice's installation id.
 */
using FentaVo.Common;
using FentaVo.Common.Logging.Models;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("1a1ad781-96c0-42ad-9225-edf916fa5fae")]
[ProgId("be.vendor.eHealthBox.DaUpdatePracticeRequest")]
public class DaUpdatePracticeRequest : IDaUpdatePracticeRequest
{
    public Practice Practice { get; set; } = new Practice();
    public LicenseRequest[] Licenses { get; set; } = Array.Empty<LicenseRequest>();
    /// <summary>
    /// Recomputed on every read. The Guid formats as 36 characters, and GetToken hashes its
    /// odd-index characters. A null Practice formats to an empty string, so the token is null.
    /// </summary>
    public string Token => CalculateToken();

    private string CalculateToken()
    {
        return FentaVoTokenGeneration.GetToken(string.Format("{0}", Practice?.InstallationId));
    }

    public LogVerstrekker[] Verstrekkers { get; set; } = [];
}
