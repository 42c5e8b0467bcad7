/*
 * Level requirements as bets, comp points and maintain comp points, all TMoney, over a period id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCompPointsLevelRequirements : TBaseTransportObject
    {
        public TMoney bets;
        public TMoney compPoints;
        public TMoney maintainCompPoints;
        public TGuid period;
    }
}
