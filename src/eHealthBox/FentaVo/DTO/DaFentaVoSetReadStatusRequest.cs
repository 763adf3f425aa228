/*
 * Request to set the read state of messages: InternalIds lists the messages and IsRead gives the
 * requested state, with the supplier and after-login fields shared with the other message
 * requests.
 */
using System.Runtime.InteropServices;
using FentaVo.Common;
using FentaVo.Common.Logging.Models;
using FentaVo.eHealthBox.FentaVo.Mappers;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("FF7788AF-3690-4D9F-8C1B-96809CE8A8A4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoSetReadStatusRequest")]
    public class DaFentaVoSetReadStatusRequest : IDaFentaVoSetReadStatusRequest, ILoggerInfoRequest, IDaFentaVoSetSupplierRequest, IOxyBoxExecuteAfterLoginRequest
    {
        #region IDaFentaVoSetReadStatusRequest

        /// <summary>
        /// Ids are ints here, unlike the string ids of the read-status request; the array starts
        /// empty, not null.
        /// </summary>
        public int[] InternalIds { get; set; } = new int[0];

        /// <summary>
        /// Defaults to the ACCEPTANCE constant, whereas the other requests leave EHealthEnvironment
        /// null unless it is set.
        /// </summary>
        public string EHealthEnvironment { get; set; } = Constants.EHealthEnvironment.ACCEPTANCE;

        public string Folder { get; set; } = Constants.EHealthFolder.INBOX;

        public int MessageDeleteStrategy { get; set; } = 1;
        public LogVerstrekker ActieveVerstrekker { get; set; }
        public string PracticeCRMLicenseNumber { get; set; }
        public string UserCRMLicenseNumber { get; set; }
        public bool HasMultipleQualities { get; set; }
        public bool IsRead { get; set; }
        public string AssertionID { get; set; }
        public string ObToken { get; set; }

        #endregion
    }

}
