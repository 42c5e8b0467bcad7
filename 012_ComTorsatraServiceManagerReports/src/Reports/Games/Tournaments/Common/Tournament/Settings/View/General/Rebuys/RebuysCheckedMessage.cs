/*
 * Message announcing that the rebuys option was turned on or off, tagged with the Rebuys option
 * type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Rebuys
{
    internal class RebuysCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public RebuysCheckedMessage(bool optionChecked)
            : base(TounamentSettingOptionType.Rebuys, optionChecked)
        {
        }
    }
}
