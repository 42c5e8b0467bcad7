/*
 * Gives one medal, with comments, to each player listed in playersId.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCreatePlayerAward : TIdentifiableTransportObject
    {
        public string comments;
        public TGuid medalId;
        public TGuid[] playersId;
    }
}
