/*
 * Asks for the read states of the messages in InternalIdList within Folder; it also implements
 * IDaFentaVoSetSupplierRequest and IOxyBoxExecuteAfterLoginRequest, so the same object can be
 * passed wherever those interfaces are expected, carrying ObToken, AssertionID, environment and
 * delete strategy.
 */
using System.Runtime.InteropServices;
using FentaVo.Common;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.Mappers;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("DEB75AE6-ADA3-4FF7-8A5F-CD2795C8DC92")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoGetMessagesReadStatusRequest")]
    public class DaFentaVoGetMessagesReadStatusRequest : IDaFentaVoGetMessagesReadStatusRequest, ILoggerInfoRequest, IDaFentaVoSetSupplierRequest, IOxyBoxExecuteAfterLoginRequest
    {
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        public string[] InternalIdList { get; set; } = new string[0];

        /// <summary>
        /// Defaults to the INBOX constant.
        /// </summary>
        public string Folder { get; set; } = Constants.EHealthFolder.INBOX;

        /// <summary>
        /// Defaults to 1, while DaFentaVoGetMessagesRequest leaves it at 0.
        /// </summary>
        public int MessageDeleteStrategy { get; set; } = 1;
        public string AssertionID { get; set; }
        public string ObToken { get; set; }
        public bool HasMultipleQualities { get; set; }
        public string EHealthEnvironment { get; set; }
        public LogVerstrekker ActieveVerstrekker { get; set; }
        public string PracticeCRMLicenseNumber { get; set; }
        public string UserCRMLicenseNumber { get; set; }
    }
}
