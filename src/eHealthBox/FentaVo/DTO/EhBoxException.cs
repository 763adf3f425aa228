using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

/// <summary>
/// An exception as the COM client sees it: only its text, source and help link.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("3AB2C2DC-68BA-4360-BCBC-834A9D4A2B83")]
[ProgId("be.nortenix.eHealthBox.EhBoxException")]
public class EhBoxException
{
    public string HelpLink { get; set; }
    public string Message { get; set; }
    public string Source { get; set; }
}
