/*
 * Serializes any object with exactly one public field as that field's value alone, and reads such
 * a value back into a new instance of the type.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class SingleValueObjectConverter : JsonConverter {
        public override void WriteJson(JsonWriter writer, object instance, JsonSerializer serializer)
        {
            var value = instance.GetType().GetFields().Single().GetValue(instance);
            serializer.Serialize(writer, value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if(reader.TokenType == JsonToken.Null)
                return null;

            // The target type needs a public parameterless constructor. A JSON null returns null
            // without creating an instance.
            var instance = Activator.CreateInstance(objectType);

            var fieldInfo = objectType.GetFields().Single();

            var fieldValue = serializer.Deserialize(reader, fieldInfo.FieldType);

            fieldInfo.SetValue(instance, fieldValue);

            return instance;
        }

        public override bool CanConvert(Type objectType) {
            // GetFields counts public static fields as well as instance ones, so any type with a
            // single public field of either kind is claimed.
            return objectType.GetFields().Length == 1;
        }
    }
}
