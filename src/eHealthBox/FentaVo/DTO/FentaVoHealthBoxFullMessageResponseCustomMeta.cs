/*
 * One key and value pair of custom metadata read from a fetched message.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("DC589519-697E-45F0-B709-78C0F5A0B6AB")]
public class FentaVoHealthBoxFullMessageResponseCustomMeta
{
    public string Key { get; set; }
    public string Value { get; set; }
}
