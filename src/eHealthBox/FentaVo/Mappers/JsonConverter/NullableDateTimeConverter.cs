using System;
using Newtonsoft.Json;
using FentaVo.Common;

namespace FentaVo.eHealthBox.FentaVo.Mappers.JsonConverter
{
    public class NullableDateTimeConverter : Newtonsoft.Json.JsonConverter
    {
        //write value
        public override void WriteJson(JsonWriter aWriter, object aValue, JsonSerializer aSerializer)
        {
            aWriter.WriteValue(aValue);
        }

        public override object ReadJson(JsonReader aReader, Type aObjectType, object aExistingValue,
            JsonSerializer aSerializer)
        {
            // A missing existing value (a nullable date that is still null, or a top-level value)
            // never counts as one that makes sense.
            if (aReader.Value != null && (DateTime?) aExistingValue > Constants.CppNullDateTime &&
                (DateTime) aReader.Value <= Constants.CppNullDateTime)
            {
                // X: We have an existing value that makes sense, ignore the received data
                return aExistingValue;
            }

            if (aReader.Value == null)
            {
                // X: Blank fields/empty strings => interpret as CPP Null
                return Constants.CppNullDateTime;
            }

            // X: Normal code flow
            return (DateTime) aReader.Value <= Constants.CppNullDateTime ? Constants.CppNullDateTime : aReader.Value;
        }

        public override bool CanConvert(Type aObjectType)
        {
            if (aObjectType == typeof(DateTime))
            {
                return true;
            }
            return aObjectType == typeof(DateTime?);
        }
    }
}
