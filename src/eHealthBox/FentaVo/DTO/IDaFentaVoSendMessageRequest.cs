/*
 * Dual COM interface for a send-message request, bundling the message, three receipt flags,
 * licence and provider data, a delete strategy, the environment and token fields.
 */
using FentaVo.Common.Logging.Models;
using System;
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("87056090-89BA-480F-ADDF-8AA559A10E32")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDaFentaVoSendMessageRequest : ILoggerInfoRequest
    {
        string ObToken { get; set; }
        string AssertionID { get; set; }
        DaFentaVoSendMessageRequestMessage Message { get; set; }
        Boolean UsePublicationReceipt { get; set; }
        Boolean UseReceivedReceipt { get; set; }
        Boolean UseReadReceipt { get; set; }
        /// <summary>
        /// Repeated from ILoggerInfoRequest because COM clients see only the members an interface
        /// declares itself.
        /// </summary>
        LogVerstrekker ActieveVerstrekker { get; set; }
        string PracticeCRMLicenseNumber { get; set; }
        string UserCRMLicenseNumber { get; set; }
        int MessageDeleteStrategy { get; set; }
        string EHealthEnvironment { get; set; }
    }
}
