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
            // Casts aExistingValue to DateTime, so this converter assumes an existing value is
            // present whenever the reader has one.
            if (aReader.Value != null && (DateTime) aExistingValue > Constants.CppNullDateTime &&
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
