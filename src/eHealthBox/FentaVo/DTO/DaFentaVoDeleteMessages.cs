/*
 * COM-visible contracts for a batch delete. The request names messages by int InternalIds and adds
 * token, folder, assertion ID, environment, delete strategy, and verstrekker and license context.
 * The response returns one DaFentaVoDeleteMessageResponse per message, plus an overall connector
 * status and exceptions.
 */
using System;
using System.Runtime.InteropServices;
using FentaVo.Common.Logging.Models;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    #region Request

    [Guid("6DDB7B5A-EFA5-4445-956B-2DE8AD152B3F")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoDeleteMessagesRequest : ILoggerInfoRequest
    {
        string ObToken { get; set; }

        string Folder { get; set; }

        string AssertionID { get; set; }

        /// <summary>
        /// Ids are sent as int here but come back as strings in each response's InternalId.
        /// </summary>
        int[] InternalIds { get; set; }

        /// <summary>
        /// These two flags pair by name with DeletedOnObHard and DeletedOnObSoft in each
        /// per-message response.
        /// </summary>
        bool DeleteOnObHard { get; set; }

        bool DeleteOnObSoft { get; set; }

        LogVerstrekker ActieveVerstrekker { get; set; }

        string PracticeCRMLicenseNumber { get; set; }

        string UserCRMLicenseNumber { get; set; }

        bool HasMultipleQualities { get; set; }

        string EHealthEnvironment { get; set; }

        int MessageDeleteStrategy { get; set; }
    }
    #endregion

    #region Response

    [Guid("BA9AB780-5957-476F-8B74-50D20C11DCAF")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoDeleteMessagesResponse 
    {
        DaFentaVoDeleteMessageResponse[] MessageResponses { get; set; }

        DaFentaVoDeleteMessageResponseEhealthConnectorStatus EhealthConnectorStatus { get; set; }
        
        EhBoxException[] Exceptions { get; set; }
    }

    #endregion


}
