/*
 * Renders a tournament-settings ticket as Ticket to plus the caption text.
 * TournamentSettingsCaptionDataFormatter builds that text with the server's format provider and
 * alone decides what follows the prefix.
 */
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class TicketToTournamentSettingsBonusRewardFormatter : BonusRewardRowFormatter<BLTicketToTournamentSettingsBonusReward>
    {
        protected override void Format(BLTicketToTournamentSettingsBonusReward bonusReward, StringBuilder builder)
        {
            builder.Append("Ticket to ");
            builder.Append(TournamentSettingsCaptionDataFormatter.Format(bonusReward.Caption, bonusReward.SessionData.ServerFormatProvider));
        }
    }
}
