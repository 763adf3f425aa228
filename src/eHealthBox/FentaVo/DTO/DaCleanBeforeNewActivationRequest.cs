using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// Asks to remove the database of the INSZ before a new activation; Nonce, Signature and ApplicationNumber are filled in by the service.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("695C8D93-0F8F-46DF-B5BB-A653F3D56935")]
[ProgId("be.nortenix.eHealthBox.DaCleanBeforeNewActivationRequest")]
public class DaCleanBeforeNewActivationRequest
{
    public string Insz { get; set; }
    public string Nonce { get; set; }
    public string Signature { get; set; }
    public string ApplicationNumber { get; set; }
}
