/*
 * COM-visible result of a set-read-status call: per-message results, the connector status and the
 * collected exceptions, each initialized to a non-null default.
 */
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("76A36EA3-9662-4BED-90F7-A01A78A188DA")]
    [ProgId("be.nortenix.eHealthBox.DaEHealthBoxSetReadStatusResponse")]
    public class DaFentaVoSetReadStatusResponse: IDaFentaVoSetReadStatusResponse, IResponseWithExceptions
    {
        public DaFentaVoSetReadStatusMessageResponse[] MessageResponses { get; set; } = new DaFentaVoSetReadStatusMessageResponse[]{};
        /// <summary>
        /// Fixes the JSON key as "EHealthConnectorStatus", with a capital H, whatever the property
        /// is called; the delete response carries no such attribute.
        /// </summary>
        [JsonProperty("EHealthConnectorStatus")]
        public DaFentaVoSetReadStatusResponseStatus EhealthConnectorStatus { get; set; } = new DaFentaVoSetReadStatusResponseStatus();
        public EhBoxException[] Exceptions { get; set; } = new EhBoxException[]{};
    }
}
