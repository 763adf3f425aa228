/*
 * Error reported for a fetched message: one code with its messages.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO;

[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[Guid("EE0516E3-A84A-4D76-83E3-94288C16BB3B")]
public class FentaVoHealthBoxFullMessageResponseError : IFentaVoHealthBoxFullMessageResponseError
{
    public string Code { get; set; }
    /// <summary>
    /// Empty, not null, until set.
    /// </summary>
    public string[] Messages { get; set; } = new string[0];
}
