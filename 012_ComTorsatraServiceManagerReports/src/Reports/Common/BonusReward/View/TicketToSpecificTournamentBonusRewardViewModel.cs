/*
 * View model for a specific-tournament ticket. It exposes the tournament id in short string form,
 * the caption name and the start date converted to local time.
 */
using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward.View
{
    internal class TicketToSpecificTournamentBonusRewardViewModel : BonusRewardViewModel
    {
        public TicketToSpecificTournamentBonusRewardViewModel(BLTicketToSpecificTournamentBonusReward bonusReward) : base(bonusReward)
        {
            TournamentCaptionData captionData = bonusReward.Caption;

            TournamentId = captionData.Id.ToShortString();
            Caption = captionData.Name;

            // Without a start date, StartDate stays null instead of holding a converted default
            // value.
            if (captionData.StartDate.HasValue)
            {
                StartDate = TimeZoneManager.Instance.GetLocal(captionData.StartDate);
            }
        }

        public string TournamentId { get; }
        public string Caption { get; }
        public DateTime? StartDate { get; }
    }
}
