/*
 * Dual COM interface for an error on a full message: one code with any number of message strings.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("FEAF22D3-771F-4F29-BD34-6D7B9350BEA6")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IFentaVoHealthBoxFullMessageResponseError
    {
        string Code { get; set; }
        string[] Messages { get; set; }
    }
}
