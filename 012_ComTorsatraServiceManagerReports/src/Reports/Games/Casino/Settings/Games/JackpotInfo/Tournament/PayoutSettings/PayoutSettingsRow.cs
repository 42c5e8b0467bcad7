using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PayoutSettings
{
    /// <summary>
    /// The part of the jackpot paid for tournaments whose buy-in falls in the range.
    /// </summary>
    internal class PayoutSettingsRow : IRangeRow
    {
        public Range Range { get; set; }

        public decimal PayPercent { get; set; }
    }
}
