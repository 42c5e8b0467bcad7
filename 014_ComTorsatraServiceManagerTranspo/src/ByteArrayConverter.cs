/*
 * Writes byte arrays to JSON as Base64 strings. Reading is turned off: CanRead returns false, and
 * ReadJson throws if it is called.
 */
using System;
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class ByteArrayConverter : JsonConverter {
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, Convert.ToBase64String((byte[]) value));
        }


        public override bool CanRead
        {
            get { return false; }
        }

        /// <summary>
        /// IsAssignableFrom matches byte[] alone, because array types cannot be subclassed.
        /// </summary>
        public override bool CanConvert(Type t)
        {
            return typeof (byte[]).IsAssignableFrom(t);
        }
    }
}
