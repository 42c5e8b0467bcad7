/*
 * Shows the hero's and the opponent's Place cells in bold when that player's prize is above
 * Money.ZERO. A zero or negative prize yields null, so no font style is applied to the cell.
 */
using System.Drawing;

using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments
{
    class OpponentTournamentReportPropertyDescriptor : ReportObjectPropertiesDescriptor<OpponentTournamentReport>
    {
        #region Overrides
        public override void Configure()
        {
            WithProperty(report => report.HeroPlace)
                .HasFontStyleFormatter(report => report.HeroPrize > Money.ZERO ? (FontStyle?)FontStyle.Bold : null);
            WithProperty(report => report.OpponentPlace)
                .HasFontStyleFormatter(report => report.OpponentPrize > Money.ZERO ? (FontStyle?)FontStyle.Bold : null);
        }
        #endregion
    }
}
