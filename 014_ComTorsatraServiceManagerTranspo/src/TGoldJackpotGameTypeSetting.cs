/*
 * Per-game entry inside TGoldJackpotSettings: a run count, current odds and a deviance percent as
 * doubles, target odds and total revenue.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGoldJackpotGameTypeSetting : TBaseTransportObject
    {
        public int countRun;
        public double currentOdds;
        public TGuid gameId;
        public double maxDeviancePercent;
        public TTargetOdds[] targetOdds;
        public TMoney totalRevenue;
    }
}
