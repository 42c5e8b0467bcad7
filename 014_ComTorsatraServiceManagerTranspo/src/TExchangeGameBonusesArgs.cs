/*
 * Request arguments: an array of game bonus ids and a comment string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TExchangeGameBonusesArgs : TBaseTransportObject
    {
        public string comment;
        public TGuid[] gameBonusIds;
    }
}
