using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    /// <summary>
    /// Formats a GameBonusAmount as its main value followed by the in-play amount in parentheses,
    /// and uses the report's server format provider for both.
    /// </summary>
    class GameBonusAmountPropertyDescriptor : ReportPropertyDescriptor<GameBonusAmount>
    {
        public GameBonusAmountPropertyDescriptor()
        {
            HasValueFormatter(Format);
        }

        private static string Format(GameBonusAmount gameBonusAmount, BLReportBase context)
        {
            // The pattern "{0} ({1})" puts the in-play amount in brackets after the main value.
            return string.Format(
                context.ServerFormatProvider, "{0} ({1})", gameBonusAmount.Value, gameBonusAmount.InPlayAmount);
        }
    }
}
