/*
 * A game name with an array of server dictionary records as its parameters.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TWeightTable : TIdentifiableTransportObject
    {
        public string gameName;
        public TServerDictionaryRecord[] parameters;
    }
}
