/*
 * Holds four bomb pot limits, fixed in the constructor and read-only afterwards. The values are
 * stored exactly as given, with no range checks and no check of how the minimum and maximum
 * relate.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Common
{
    public class BombPotSettings
    {
        public BombPotSettings(int maxAnte, int minAnte, int maxPeriod, int minHands)
        {
            MaxAnte = maxAnte;
            MinAnte = minAnte;
            MaxPeriod = maxPeriod;
            MinHands = minHands;
        }

        public int MaxAnte { get; }
        public int MinAnte { get; }

        public int MaxPeriod { get; }

        public int MinHands { get; }
    }
}
