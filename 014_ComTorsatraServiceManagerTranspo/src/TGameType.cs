/*
 * Identifiable game type record with name and caption strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameType : TIdentifiableTransportObject
    {
        public string caption;
        public string name;
    }
}
