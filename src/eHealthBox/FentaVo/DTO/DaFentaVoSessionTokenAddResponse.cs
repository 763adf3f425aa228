/*
 * Reply to the session-token call: an AssertionID, a DaFentaVoSessionTokenAddResponseStatus and an
 * EhBoxException array; Status and Exceptions start as new empty objects.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("C31F5FDD-B2E0-4729-BE3C-0F21D28C8614")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoSessionTokenAddResponse")]
    public class DaFentaVoSessionTokenAddResponse : IDaFentaVoSessionTokenAddResponse, IResponseWithExceptions
    {
        /// <summary>
        /// Same name as the AssertionID field on the message, read-status and set-read-status
        /// requests.
        /// </summary>
        public string AssertionID { get; set; }
        public DaFentaVoSessionTokenAddResponseStatus Status { get; set; } = new DaFentaVoSessionTokenAddResponseStatus();
        public EhBoxException[] Exceptions { get; set; } = new EhBoxException[0];
    }
}
