/*
 * Result of removing an INSZ's database before a new activation, returned to the COM host with
 * code, message and exceptions.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("F9337E85-5FA9-41F0-9255-214DE013896E")]
[ProgId("be.nortenix.eHealthBox.DaCleanBeforeNewActivationResponse")]
public class DaCleanBeforeNewActivationResponse : IResponseWithExceptions
{
    /// <summary>
    /// 1000 and 2006 (no database) both count as success.
    /// </summary>
    public int Code { get; set; }
    public string Message { get; set; }
    /// <summary>
    /// Empty, not null, until set.
    /// </summary>
    public EhBoxException[] Exceptions { get; set; } = new EhBoxException[0];
}
