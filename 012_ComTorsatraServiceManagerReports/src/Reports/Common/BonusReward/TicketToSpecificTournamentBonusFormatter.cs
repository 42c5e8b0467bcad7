/*
 * Renders a specific-tournament ticket as Ticket to plus the caption text.
 * TournamentCaptionDataFormatter builds that text with the server's format provider and alone
 * decides what follows the prefix.
 */
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class TicketToSpecificTournamentBonusFormatter : BonusRewardRowFormatter<BLTicketToSpecificTournamentBonusReward>
    {
        protected override void Format(BLTicketToSpecificTournamentBonusReward bonusReward, StringBuilder builder)
        {
            builder.Append("Ticket to ");
            builder.Append(TournamentCaptionDataFormatter.Format(bonusReward.Caption, bonusReward.SessionData.ServerFormatProvider));
        }
    }
}
