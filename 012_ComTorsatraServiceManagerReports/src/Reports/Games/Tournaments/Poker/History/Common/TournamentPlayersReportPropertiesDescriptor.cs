/*
 * Sets how the tournament players report shows two columns. A player whose status is Unregistered
 * is shown in gray. The prize is hidden and shown as a dash for players who are only registered or
 * have unregistered. It is also hidden for everyone while the tournament is in late registration
 * with its protection enabled.
 */
using System.Drawing;
using System.Linq.Expressions;

using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class TournamentPlayersReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLBaseTournamentPlayers>
    {
        public override void Configure()
        {
            WithProperty(tournamentPlayers => tournamentPlayers.Status)
                .HasColorFormatter(FormatStatusColor);
            WithProperty(tournamentPlayers => tournamentPlayers.Prize)
                .HasValueFormatter<string>(FormatPrize);
        }

        private static Color? FormatStatusColor(BLBaseTournamentPlayers context)
        {
            // Returning null leaves the default color for every status other than Unregistered.
            return context.StatusType == TournamentPlayerStatus.Unregistered ? UserColors.GrayColor : null as Color?;
        }

        private static string FormatPrize(Money prize, BLBaseTournamentPlayers context)
        {
            var type = context.StatusType;

            // A finished player in a Running tournament shows the prize, formatted with the
            // server's format provider. The same player during LateRegistration with LrProtection
            // set shows "-".
            var showPrize = (type != TournamentPlayerStatus.Registered && type != TournamentPlayerStatus.Unregistered);
            var showPrizeWhenLrProtectionIsEnabled = (TournamentStatus.LateRegistration.Equals(context.TournamentStatus) && context.LrProtection);

            return showPrize && !showPrizeWhenLrProtectionIsEnabled ? prize.ToString(context.ServerFormatProvider) : "-";
        }
    }
}
