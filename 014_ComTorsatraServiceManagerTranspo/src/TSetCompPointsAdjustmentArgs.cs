/*
 * Request arguments that apply one comp-point amount, with a comment, to the listed players.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetCompPointsAdjustmentArgs: TBaseTransportObject
    {
        public TMoney amount;
        public string comment;
        public TGuid[] playerGuids;
    }
}
