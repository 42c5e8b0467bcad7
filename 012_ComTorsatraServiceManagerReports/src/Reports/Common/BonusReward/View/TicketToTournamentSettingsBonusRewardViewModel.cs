/*
 * View model for a tournament-settings ticket, exposing the settings id in short string form and
 * the caption name. Unlike the specific-tournament ticket, it has no start date.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal class TicketToTournamentSettingsBonusRewardViewModel : BonusRewardViewModel
    {
        public TicketToTournamentSettingsBonusRewardViewModel(BLTicketToTournamentSettingsBonusReward bonusReward) : base(bonusReward)
        {
            TournamentSettingsCaptionData captionData = bonusReward.Caption;

            TournamentSettingId = captionData.Id.ToShortString();
            Caption = captionData.Name;
        }
        
        public string TournamentSettingId { get; }
        public string Caption { get; }
    }
}
