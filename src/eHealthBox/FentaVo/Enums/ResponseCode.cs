/*
 * COM-visible overall result codes 1 to 15, used by the practice-update response; SUCCES is 1 and
 * no member is zero, so an unset value matches no named code.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.Enums
{
    [ComVisible(true)]
    [Guid("9aa0abb9-18c2-4273-a105-426ff208144c")]
    public enum ResponseCode
    {
        SUCCES = 1,
        EXCEPTION_THROWN = 2,
        FAILED = 3,
        REQUEST_IS_EMPTY = 4,
        INVALID_TOKEN = 5,
        NO_DATA_FOUND = 6,
        PRACTICE_UNIQUE_IDENTIFIER_IS_EMPTY = 7,
        SUPPLIED_LICENSE_NUMBER_IS_NOT_THE_SAME_AS_IN_CRM = 8,
        LICENSES_IS_EMPTY = 9,
        PRACTICE_COULD_NOT_BE_CREATED = 10,
        PRACTICE_COULD_NOT_BE_UPDATED = 11,
        UPLOAD_FAILED = 12,
        PRACTICE_CRM_LICENSE_NUMBER_IS_EMPTY = 13,
        USER_LICENSE_NOT_FOUND = 14,
        DUPLICATE_INSZ = 15
    }
}
