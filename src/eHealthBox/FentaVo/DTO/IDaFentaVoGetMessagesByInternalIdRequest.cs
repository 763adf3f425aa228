/*
 * A batch wrapper whose only member is MessageRequests, so every setting travels per entry. Unlike
 * the other request interfaces here, it does not extend ILoggerInfoRequest.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    #region Request

    [Guid("AC39F7EF-91AC-4CC9-9888-0CA7C4DE8139")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoGetMessagesByInternalIdRequest
    {
        DaFentaVoMessageByInternalId[] MessageRequests { get; set; }
    }
    #endregion
}
