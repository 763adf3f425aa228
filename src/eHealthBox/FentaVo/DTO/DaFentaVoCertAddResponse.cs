/*
 * Reply to the cert-add call: a DaFentaVoCertAddResponseStatus and an EhBoxException array, both
 * created at construction, so a response built without setting them still returns non-null values.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("A34F4BCE-71BC-448E-8C4A-D5372681E684")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoCertAddResponse")]
    public class DaFentaVoCertAddResponse : IDaFentaVoCertAddResponse, IResponseWithExceptions
    {
        public DaFentaVoCertAddResponseStatus Status { get; set; } = new DaFentaVoCertAddResponseStatus();
        public EhBoxException[] Exceptions { get; set; } = new EhBoxException[0];
    }
}
