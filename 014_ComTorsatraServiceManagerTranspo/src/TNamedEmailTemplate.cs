/*
 * Identifiable email template that carries only a name string.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
#nullable enable

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNamedEmailTemplate : TIdentifiableTransportObject
    {
        public string? name;
    }

}
