/*
 * Messenger payload reporting whether the all-in-or-fold option is checked, tagged with the
 * AllInOrFold option type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.AllInOrFold
{
    class AllInOrFoldOptionCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public AllInOrFoldOptionCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.AllInOrFold, optionChecked)
        {
        }
    }
}
