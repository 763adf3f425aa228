/*
 * COM-visible per-licence result codes 1 to 6; no member is zero, so default(LicenseResponseCode)
 * matches no named value.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.Enums
{
    [ComVisible(true)]
    [Guid("3e00d34b-379b-4a82-b30d-4724e12c901f")]
    public enum LicenseResponseCode
    {
        SUCCES = 1,
        EXCEPTION_THROWN = 2,
        FAILED = 3,
        INSZ_IS_EMPTY = 4,
        INSZ_IS_NOT_VALID = 5,
        LICENSE_NOT_FOUND = 6
    }
}
