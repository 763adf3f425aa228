/*
 * COM-visible delete options numbered 0 to 2; NOTHING is zero, so it is the default value of this
 * enum.
 */
using System.Runtime.InteropServices;

namespace FentaVo.eHealthBox.FentaVo.Enums
{
    [ComVisible(true)]
    [Guid("34408C11-2BE0-41AD-8F97-4CFE07D2E98D")]
    public enum EHealthMessageDeleteStrategy
    {
        NOTHING = 0,
        HARD_EHEALTH = 1,
        HARD_FENTAVO_ONLY = 2
    }
}
