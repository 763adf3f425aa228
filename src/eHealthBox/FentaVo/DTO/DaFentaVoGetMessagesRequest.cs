/*
 * Parameters for fetching messages from Folder, with the same supplier and after-login fields as
 * the read-status requests, so it can be passed through IDaFentaVoSetSupplierRequest and
 * IOxyBoxExecuteAfterLoginRequest.
 */
using System.Runtime.InteropServices;
using FentaVo.Common;
using FentaVo.Common.Logging.Models;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("9320A4F7-AFFF-4E9E-8806-EF9AC39883AB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoGetMessagesRequest")]
    public class DaFentaVoGetMessagesRequest : IDaFentaVoGetMessagesRequest, ILoggerInfoRequest, IDaFentaVoSetSupplierRequest, IOxyBoxExecuteAfterLoginRequest
    {
        /// <summary>
        /// Defaults to 1, not 0.
        /// </summary>
        public int LatestInternalId { get; set; } = 1;
        public string Folder { get; set; } = Constants.EHealthFolder.INBOX;
        public bool HasMultipleQualities { get; set; }
        /// <summary>
        /// No initializer, so it is 0 unless the caller sets it.
        /// </summary>
        public int MaxNumberOfMsgs { get; set; }
        public LogVerstrekker ActieveVerstrekker { get; set; }
        public string PracticeCRMLicenseNumber { get; set; }
        public string UserCRMLicenseNumber { get; set; }
        public string ObToken { get; set; }
        public string AssertionID { get; set; }
        /// <summary>
        /// Also 0 by default, unlike the read-status and set-read-status requests, which start at
        /// 1.
        /// </summary>
        public int MessageDeleteStrategy { get; set; }
        public string EHealthEnvironment { get; set; }
    }

}
