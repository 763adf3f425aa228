/*
 * Two language values, 1 and 2, plus END set apart at 99.
 */
namespace FentaVo.eHealthBox.FentaVo.Enums
{
    public enum AtxLanguage
    {
        NL = 1,
        FR = 2,
        END = 99
    }
}
