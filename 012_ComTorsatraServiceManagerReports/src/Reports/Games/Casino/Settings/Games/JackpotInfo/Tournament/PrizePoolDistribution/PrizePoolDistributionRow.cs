using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution
{
    /// <summary>
    /// The split of the prize pool among the first three places for a range of seat counts.
    /// </summary>
    internal class PrizePoolDistributionRow : IRangeRow
    {
        public Range Range { get; set; }

        public decimal FirstPlacePercent { get; set; }

        public decimal SecondPlacePercent { get; set; }

        public decimal ThirdPlacePercent { get; set; }
    }
}
