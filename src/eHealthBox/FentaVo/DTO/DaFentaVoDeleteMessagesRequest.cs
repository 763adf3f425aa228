/*
 * COM-visible request to delete messages from the eHealthBox and, optionally, from the local
 * stores. Through its other interfaces it also carries the login token, the supplier and the
 * logging details.
 */
using System;
using System.Runtime.InteropServices;
using Castle.Core;
using FentaVo.Common;
using FentaVo.Common.Logging;
using FentaVo.Common.Logging.Models;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("098E8653-E15A-4BDC-A024-B823756255D7")]
    [ProgId("be.nortenix.eHealthBox.FentaVoDeleteMessageObRequest")]
    public class DaFentaVoDeleteMessagesRequest : IDaFentaVoDeleteMessagesRequest, ILoggerInfoRequest, IDaFentaVoSetSupplierRequest, IOxyBoxExecuteAfterLoginRequest
    {
        
        public bool DeleteOnEHealth { get; set; }
        

        /// <summary>
        /// Starts as an empty array, so code that reads it never meets null unless a caller assigns
        /// null.
        /// </summary>
        public int[] InternalIds { get; set; } = new int[] { };

        /// <summary>
        /// Defaults to 1, whereas DaFentaVoMessageByInternalId leaves its strategy at 0. Folder
        /// below likewise defaults to the inbox.
        /// </summary>
        public int MessageDeleteStrategy { get; set; } = 1;

        public string Folder { get; set; } = Constants.EHealthFolder.INBOX;


        public string ObToken { get; set; }
        public string AssertionID { get; set; }
        public bool DeleteOnObHard { get; set; }
        public bool DeleteOnObSoft { get; set; }
        public LogVerstrekker ActieveVerstrekker { get; set; }
        public string PracticeCRMLicenseNumber { get; set; }
        
        public string UserCRMLicenseNumber { get; set; }
        public bool HasMultipleQualities { get; set; }
        public string EHealthEnvironment { get; set; }
    }
}
