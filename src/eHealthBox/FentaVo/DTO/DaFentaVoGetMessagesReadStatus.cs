/*
 * One element of DaFentaVoGetMessagesReadStatusResponse.ReadStates: IsRead gives the message's
 * read state, and the other fields report the outcome for that InternalId.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("33F3C3D9-CC64-4B5B-85A1-EF0F204A9915")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoGetMessagesReadStatus")]
    public class DaFentaVoGetMessagesReadStatus : IDaFentaVoGetMessagesReadStatus
    {
        /// <summary>
        /// A string, like the entries of the request's InternalIdList, whereas the set-read-status
        /// request uses int ids.
        /// </summary>
        public string InternalId { get; set; }
        public int CodeType { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string ValvivexMessage { get; set; }
        public bool Success { get; set; }
        public string ExitMethod { get; set; }
        public bool IsRead { get; set; }
    }
}
