/*
 * COM-visible request that addresses a single eHealthBox message by its numeric internal id. It
 * also carries the folder, the environment, the login token and the supplier details that the
 * login and logging steps use.
 */
using System.Net.Mail;
using System.Runtime.InteropServices;
using Castle.Core;
using FentaVo.Common;
using FentaVo.Common.Logging;
using FentaVo.Common.Logging.Models;

namespace FentaVo.eHealthBox.FentaVo.DTO
{

    

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2A9C56C4-9CFC-48FB-BF84-8B5F935E3707")]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoMessageByInternalId")]
    public class DaFentaVoMessageByInternalId : IDaFentaVoMessageByInternalId, IOxyBoxExecuteAfterLoginRequest, IDaFentaVoSetSupplierRequest, ILoggerInfoRequest
    {

       
        public int InternalId { get; set; }
        /// <summary>
        /// Folder defaults to the inbox. MessageDeleteStrategy has no initializer, so it stays 0
        /// unless set, unlike the delete request's default of 1.
        /// </summary>
        public string Folder { get; set; } = Constants.EHealthFolder.INBOX;
        public string EHealthEnvironment { get; set; }
        public int MessageDeleteStrategy { get; set; }
        public LogVerstrekker ActieveVerstrekker { get; set; }
        public string PracticeCRMLicenseNumber { get; set; }
        
        public string UserCRMLicenseNumber { get; set; }
        public string ObToken { get; set; }
        public string AssertionID { get; set; }

       
    }
}
