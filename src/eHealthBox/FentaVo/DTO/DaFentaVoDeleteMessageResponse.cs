/*
 * COM-visible outcome for one message of a delete call: its id as text, a flag for each store it
 * was removed from, and the connector status that call returned.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9CE12144-82F2-48CF-BA5D-4B1C7F2C1829")]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoDeleteMessageResponse")]
    public class DaFentaVoDeleteMessageResponse : IDaFentaVoDeleteMessageResponse
    {
        public string InternalId { get; set; }
        public bool DeletedOnEHealth { get; set; }
        public bool DeletedOnObHard { get; set; }
        public bool DeletedOnObSoft { get; set; }
        
        public DaFentaVoDeleteMessageResponseEhealthConnectorStatus EhealthConnectorStatus { get; set; }
    }
}
