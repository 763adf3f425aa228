/*
 * Turns an object's public members into key=value pairs by round-tripping it through Json.NET into
 * a Dictionary<string, string>. The pairs are joined with &, with none after the final pair.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace FentaVo.Common.Extensions
{
    public static class CollectionExtensions
    {
        public static string ToQueryString(this object aValue)
        {
            if (aValue == null) return string.Empty;

            // Example: new { a = 1, b = "x" } serializes to {"a":1,"b":"x"}, becomes the pairs a→1
            // and b→x, and yields a=1&b=x.
            var dictionary = JsonConvert.DeserializeObject<Dictionary<string, string>>(JsonConvert.SerializeObject(aValue));

            if (dictionary == null || dictionary.Count == 0) return string.Empty;

            var st = new StringBuilder();
            // Keys are unique, so only the last key in enumeration order matches and skips the
            // trailing &.
            var lastKey = dictionary.Keys.Last();
            foreach (var key in dictionary.Keys)
            {
                st.AppendFormat(lastKey == key ? "{0}={1}" : "{0}={1}&", key, dictionary[key]);
            }

            return st.ToString();
        }
    }
}
