/*
 * Clan details: balance, director, name, description, face, raw logo bytes, an int shortId, and a
 * flag for whether games are enabled.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClan : TIdentifiableTransportObject
    {
        public TMoney balance;
        public string description;
        public TUser director;
        public string face;
        public bool gamesEnabled;
        public byte[] logo;
        public string name;
        public int shortId;
    }
}
