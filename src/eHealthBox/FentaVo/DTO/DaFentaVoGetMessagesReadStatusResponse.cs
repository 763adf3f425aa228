/*
 * Reply to a read-status query: ReadStates holds DaFentaVoGetMessagesReadStatus items and
 * Exceptions any errors; both arrays start empty, so they are non-null unless a caller assigns
 * null.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true), System.Runtime.InteropServices.Guid("7D012294-2DC1-4E0B-AB83-D02B7F1304DB")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("be.nortenix.eHealthBox.DaFentaVoGetMessagesReadStatusResponse")]
    public class DaFentaVoGetMessagesReadStatusResponse : IDaFentaVoGetMessagesReadStatusResponse, IResponseWithExceptions
    {
        public DaFentaVoGetMessagesReadStatus[] ReadStates { get; set; } = new DaFentaVoGetMessagesReadStatus[0];

        public EhBoxException[] Exceptions { get; set; }= new EhBoxException[0];
    }
}
