/*
 * Message announcing whether the bounty jackpot option is checked, tagged through its base with
 * the BountyJackpot option type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Bounty
{
    internal class BountyJackpotCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public BountyJackpotCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.BountyJackpot, optionChecked)
        {
        }
    }
}
