/*
 * Messenger payload reporting whether the add-on option is checked, tagged with the Addon option
 * type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Addon
{
    class AddonCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public AddonCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.Addon, optionChecked)
        {
        }
    }
}
