/*
 * Tells the report grid how to render the bonus reward report. The random prize property becomes
 * an HTML sentence. Each game group becomes an HTML summary, drawn in gray when the group has at
 * least one game used to release.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse {
    internal class BonusRewardSettingsReportPropertiesDescriptor :
        ReportObjectPropertiesDescriptor<BonusRewardSettingsReport> {
        public override void Configure() {
            WithProperty(rewardSettingsReport => rewardSettingsReport.RandomPrizes)
                .HasValueFormatter(FormatRandomPrizes)
                .AsHtml();

            WithProperty(rewardSettingsReport => rewardSettingsReport.PokerGames)
                .HasValueFormatter(FormatGames)
                .HasColorFormatter(FormatGamesColor)
                .AsHtml();

            WithProperty(rewardSettingsReport => rewardSettingsReport.CasinoGames)
                .HasValueFormatter(FormatGames)
                .HasColorFormatter(FormatGamesColor)
                .AsHtml();
            
            WithProperty(rewardSettingsReport => rewardSettingsReport.RemoteGames)
                .HasValueFormatter(FormatGames)
                .HasColorFormatter(FormatGamesColor)
                .AsHtml();
        }

        private static string FormatRandomPrizes(RandomPrizeSettingsInfo value) {
            // With action text A, count 3 and period text P, this reads "will be automatically A
            // in 3 P", with the tail in bold.
            if (value.AutomaticActionType != RandomPrizeAutomaticAction.Nothing) {
                return "will be automatically " +
                       $"<b>{value.AutomaticAction} in {value.AutomaticActionPeriodCount} {value.AutomaticActionPeriod}</b>";
            }
            return "must be " + "<b>unsealed manually</b>";
        }

        private static string FormatGames((IReadOnlyList<BonusAbuseGameSettings>, int) tuple) {
            var (games, total) = tuple;
            // A null list counts as zero.
            var count = games?.Count ?? 0;
            // This is checked before the zero case, so an empty group with a total of 0 shows
            // "All".
            if (count == total) {
                return "All";
            }
            if (count == 0) {
                return "None";
            }
            // Up to five games are listed as caption plus currency code. More than five give, for
            // example, "8 out of 20" with the count in bold.
            if (count <= 5) {
                return StringUtils.GetCommaSeparatedString(games.Select(game => game.GameCaption + " " + game.CurrencyCode).ToList());
            }
            return $"<b>{count}</b> out of {total}";
        }

        private static Color? FormatGamesColor((IReadOnlyList<BonusAbuseGameSettings>, int) tuple) {
            // No color override when no game is used to release.
            if (tuple.Item1 == null || !tuple.Item1.Any()) {
                return null;
            }
            return UserColors.GrayColor;
        }
    }
}
