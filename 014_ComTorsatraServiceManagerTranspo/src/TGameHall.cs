/*
 * Pairs a name string with a TGuid game reference on top of the inherited identity, and has no
 * behaviour of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGameHall : TIdentifiableTransportObject
    {
        public TGuid idGame;
        public string name;
    }
}
