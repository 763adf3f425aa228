/*
 * Makes Newtonsoft.Json get and set every serialized member through a ReflectionValueProvider
 * created for that member.
 */
using System.Reflection;
using Newtonsoft.Json.Serialization;

namespace FentaVo.eHealthBox.FentaVo.Mappers.JsonConverter
{
    public class ReflectionContractResolver : DefaultContractResolver
    {
        protected override IValueProvider CreateMemberValueProvider(MemberInfo member)
        {
            return new ReflectionValueProvider(member);
        }
    }
}
