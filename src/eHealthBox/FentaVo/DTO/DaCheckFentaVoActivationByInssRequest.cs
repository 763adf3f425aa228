using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Asks whether a database exists for the INSZ; Nonce, Signature and ApplicationNumber are filled in by the service.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("B4C3EA69-263E-426F-BC7F-8E130279DFEA")]
[ProgId("be.nortenix.eHealthBox.DaCheckFentaVoActivationByInssRequest")]
public class DaCheckFentaVoActivationByInssRequest
{
    public string Insz { get; set; }
    public string Nonce { get; set; }
    public string Signature { get; set; }
    public string ApplicationNumber { get; set; }
}
