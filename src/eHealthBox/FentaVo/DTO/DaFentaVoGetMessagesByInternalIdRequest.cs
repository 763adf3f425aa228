/*
 * COM request listing the messages to fetch by their internal ids, reached through its interface.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("742F2744-75AF-447C-96BA-9441E7E64074")]
[ProgId("be.nortenix.eHealthBox.DaFentaVoGetMessagesByInternalIdRequest")]
public class DaFentaVoGetMessagesByInternalIdRequest : IDaFentaVoGetMessagesByInternalIdRequest
{
    /// <summary>
    /// Empty, not null, when the host sets nothing.
    /// </summary>
    public DaFentaVoMessageByInternalId[] MessageRequests { get; set; } = new DaFentaVoMessageByInternalId[0];
}
