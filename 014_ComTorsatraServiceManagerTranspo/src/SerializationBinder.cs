/*
 * Keeps JSON type names short. On write it emits only the simple type name with no assembly. On
 * read it resolves the name within the namespace and assembly of TBaseTransportObject, ignoring
 * any assembly name that was sent.
 */
using System;
using Newtonsoft.Json.Serialization;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class SerializationBinder : DefaultSerializationBinder
    {

        public override void BindToName(Type serializedType, out string assemblyName, out string typeName)
        {
            assemblyName = null;
            typeName = serializedType.Name;
        }

        public override Type BindToType(string m, string typeName) {
            var type = typeof(TBaseTransportObject);
            var assemblyName = type.Assembly.FullName;
            typeName = type.Namespace + "." + typeName;

            return base.BindToType(assemblyName, typeName);
        }
    }
}
