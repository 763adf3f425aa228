/*
 * One key and value pair of custom metadata attached to an outgoing message.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("B02BFF12-4DB5-4F5B-B494-A86A7E5DA12C")]
public class DaFentaVoSendMessageRequestCustomMeta
{
    public string Key { get; set; }
    public string Value { get; set; }
}
