/*
 * COM-visible contracts for fetching a message list. The request bounds the fetch with
 * LatestInternalId and MaxNumberOfMsgs and carries token, assertion, environment, delete strategy,
 * and verstrekker and license context. The response returns a status, the message root object,
 * MaxInternalId, AllMsgsReturned, an online flag and exceptions.
 */
using System.Runtime.InteropServices;
using FentaVo.Common.Logging.Models;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    #region Request

    [Guid("1EA02230-300E-485A-A8D8-C43A047A4455")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoGetMessagesRequest : ILoggerInfoRequest
    {
        bool HasMultipleQualities { get; set; }

        int LatestInternalId { get; set; }

        int MaxNumberOfMsgs { get; set; }

        LogVerstrekker ActieveVerstrekker { get; set; }

        string PracticeCRMLicenseNumber { get; set; }

        string UserCRMLicenseNumber { get; set; }

        string ObToken { get; set; }

        string AssertionID { get; set; }

        int MessageDeleteStrategy { get; set; }

        string EHealthEnvironment { get; set; }

        /// <summary>
        /// Folder has only a getter, so callers cannot set it through this interface; an
        /// implementing class supplies the value.
        /// </summary>
        string Folder { get; }
    }
    #endregion
    
    #region Response

    [Guid("0A7C9FAC-A162-41C9-844F-D5A5BF2886DE")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoGetMessagesResponse
    {
        DaFentaVoGetMessagesResponseStatus EhealthConnectorStatus { get; set; }

        FentaVoHealthBoxGetMessageListResponseRootObject Messages { get; set; }

        bool AllMsgsReturned { get; set; }

        int MaxInternalId { get; set; }

        bool IsOnline { get; set; } 

        EhBoxException[] Exceptions { get; set; }
    }

    #endregion
}
