/*
 * Holds a name string and a TGuid type on top of identity; TJackpot refers to it through its owner
 * field.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameOwner : TIdentifiableTransportObject
    {
        public string name;
        public TGuid type;
    }
}
