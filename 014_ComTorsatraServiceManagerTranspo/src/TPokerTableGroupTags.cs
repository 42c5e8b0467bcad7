/*
 * Pairs a table group identity with its array of tag strings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTableGroupTags : TIdentifiableTransportObject
    {
        public string[] tags;
    }
}
