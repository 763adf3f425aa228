/*
 * COM-visible overall result of a delete call: one entry per message, the overall connector
 * status, and any exceptions collected on the way.
 */
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace FentaVo.eHealthBox.FentaVo.DTO
{

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A15D5BBD-E2EF-466C-B688-6C301DA3F409")]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoDeleteMessagesResponse")]
    public class DaFentaVoDeleteMessagesResponse : IDaFentaVoDeleteMessagesResponse, IResponseWithExceptions
    {
        /// <summary>
        /// All three members start non-null (empty arrays and a fresh status), so callers can
        /// iterate over them or read them without null checks.
        /// </summary>
        public DaFentaVoDeleteMessageResponse[] MessageResponses { get; set; } = new DaFentaVoDeleteMessageResponse[] { };
        public DaFentaVoDeleteMessageResponseEhealthConnectorStatus EhealthConnectorStatus { get; set; } = new DaFentaVoDeleteMessageResponseEhealthConnectorStatus();
        public EhBoxException[] Exceptions { get; set; } = new EhBoxException[] { };

    }
}
