/*
 * COM-visible contracts for querying read status. The request lists message ids as strings, with
 * token, assertion, environment, folder, delete strategy, and verstrekker and license context.
 * Each result reports one InternalId with a status code, messages, a success flag, the exit method
 * and IsRead.
 */
using System.Runtime.InteropServices;
using FentaVo.Common.Logging.Models;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    #region PUBLIC PROPERTIES

        [Guid("2354999D-A02F-42A2-9CA6-394A08D418B0")]
        [ComVisible(true)]
        [InterfaceType(ComInterfaceType.InterfaceIsDual)]
        public interface IDaFentaVoGetMessagesReadStatus
        {
            string InternalId { get; set; }

            int CodeType { get; set; }

            string Code { get; set; }

            string Message { get; set; }

            string ValvivexMessage { get; set; }

            bool Success { get; set; }

            string ExitMethod { get; set; }

            /// <summary>
            /// Each result carries its own status fields next to IsRead, so the outcome is reported
            /// per message rather than once for the batch.
            /// </summary>
            bool IsRead { get; set; }
            
        }


    [Guid("3A5A0B8F-6C64-42AF-8451-CD9C2B7F4700")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoGetMessagesReadStatusRequest : ILoggerInfoRequest
    {
        string AssertionID { get; set; }

        string ObToken { get; set; }

        bool HasMultipleQualities { get; set; }

        /// <summary>
        /// Ids are strings here, whereas the batch delete request sends them as int.
        /// </summary>
        string[] InternalIdList { get; set; }

        string EHealthEnvironment { get; set; }

        string Folder { get; set; }

        int MessageDeleteStrategy { get; set; }

        LogVerstrekker ActieveVerstrekker { get; set; }

        string PracticeCRMLicenseNumber { get; set; }

        string UserCRMLicenseNumber { get; set; }
    }
    #endregion


}
