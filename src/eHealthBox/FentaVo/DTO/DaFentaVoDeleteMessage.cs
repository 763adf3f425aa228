/*
 * COM-visible result shapes for deleting messages. Each entry covers one message: its InternalId
 * as a string, three flags for where it was deleted, and a connector status. That status holds
 * code, messages, a success flag and the exit method.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    #region PUBLIC PROPERTIES

    /// <summary>
    /// Early-bound COM clients depend on this Guid and on the member order, so reordering or
    /// removing members breaks them.
    /// </summary>
    [Guid("100DCA28-1DDC-4075-8EC3-44B8741AA615")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoDeleteMessageResponse
    {
        string InternalId { get; set; }

        bool DeletedOnEHealth { get; set; }

        bool DeletedOnObHard { get; set; }

        bool DeletedOnObSoft { get; set; }

        DaFentaVoDeleteMessageResponseEhealthConnectorStatus EhealthConnectorStatus { get; set; }
    }
    [Guid("95208622-034B-4C5C-B69E-A6FDDE24FA7C")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoDeleteMessageResponseEhealthConnectorStatus
    {
        int CodeType { get; set; }

        string Code { get; set; }

        string Message { get; set; }

        string ValvivexMessage { get; set; }

        bool Success { get; set; }

        string ExitMethod { get; set; }
    }
    #endregion
}
