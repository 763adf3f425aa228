/*
 * Dual COM interface holding only ObToken and AssertionID, a pair that the send and read-status
 * requests also carry.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.DTO
{
    [ComVisible(true)]
    [Guid("C628CFF9-0A73-40EE-89BE-BA7C26A1C5C0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IOxyBoxExecuteAfterLoginRequest
    {
        string ObToken { get; set; }
        string AssertionID { get; set; }
    }
}
