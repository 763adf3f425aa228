/*
 * COM-visible status of a set-read-status call, holding the id of the message it concerns plus the
 * code, the messages and the success flag.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("68F71A82-72AF-4F97-B3DF-D40689C0D41E")]
    [ProgId("be.nortenix.eHealthBox.DaEHealthBoxSetReadStatusResponseStatus")]
    public class DaFentaVoSetReadStatusResponseStatus : IDaFentaVoSetReadStatusResponseStatus
    {
        public string ExitMethod { get; set; } = "FentaVoWebClient.FentaVoEhealthBoxSetReadStatus";
        public string InternalId { get; set; }
        /// <summary>
        /// A plain int here, with no enum behind it and no JSON rename, unlike the CodeType of the
        /// delete status.
        /// </summary>
        public int CodeType { get; set; }
        public string Code { get; set; }
        public string Message { get; set; }
        public string ValvivexMessage { get; set; }
        public bool Success { get; set; }
    }
}
