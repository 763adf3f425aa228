/*
 * Result of the INSZ activation check for the COM host: code, message and exceptions.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("481A1C06-2BDA-45F6-9CD0-9DCBEEE02CF3")]
[ProgId("be.nortenix.eHealthBox.DaCheckFentaVoActivationByInssResponse")]
public class DaCheckFentaVoActivationByInssResponse : IResponseWithExceptions
{
    /// <summary>
    /// 1000 and 2006 (no database) both count as success.
    /// </summary>
    public int Code { get; set; }
    public string Message { get; set; }
    /// <summary>
    /// Empty, not null, until set, so serialised output has an empty list.
    /// </summary>
    public EhBoxException[] Exceptions { get; set; } = new EhBoxException[0];
}
