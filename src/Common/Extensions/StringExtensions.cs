/*
 * Strips every character that is not a digit, so "(12) 3-4" becomes "1234".
 */
using System.Text.RegularExpressions;

namespace FentaVo.Common.Extensions
{
    public static class StringExtensions
    {
        public static string OnlyNumbers(this string aValue)
        {
            return Regex.Replace(aValue, "\\D", "");
        }
    }
}
