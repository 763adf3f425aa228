/*
 * A COM-exposed login response. It returns the token, a status object and exceptions. The status
 * and exceptions start non-null.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("D19B00E5-9E7F-4FC2-9058-473386B35D77")]
[ProgId("be.vendor.eHealthBox.DaFentaVoTokenLoginResponse")]

public class DaFentaVoTokenLoginResponse : IDaFentaVoTokenLoginResponse, IResponseWithExceptions
{
    public string? Token { get; set; }
    public DaFentaVoResponseStatus Status { get; set; } = new();
    public EhBoxException[] Exceptions { get; set; } = Array.Empty<EhBoxException>();
}
