/*
 * Two licence kinds numbered from 1, so a zero value names neither.
 */
namespace FentaVo.eHealthBox.FentaVo.Enums
{
    public enum FentaVoLicenseType
    {
        PRACTICE = 1,
        USER = 2
    }
}
