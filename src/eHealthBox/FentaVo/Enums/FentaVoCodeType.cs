/*
 * Code-origin values 0 to 2, with UNKNOWN as the zero default.
 */
namespace FentaVo.eHealthBox.FentaVo.Enums
{
    public enum FentaVoCodeType
    {
        UNKNOWN = 0,
        EHEALTH = 1,
        FENTAVO = 2
    }
}
