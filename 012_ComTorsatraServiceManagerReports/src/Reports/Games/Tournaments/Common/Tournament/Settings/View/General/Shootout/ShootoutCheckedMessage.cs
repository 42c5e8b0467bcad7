/*
 * Message announcing that the shootout option was turned on or off, tagged with the Shootout
 * option type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout
{
    internal class ShootoutCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public ShootoutCheckedMessage(bool optionChecked)
            : base(TounamentSettingOptionType.Shootout, optionChecked)
        {
        }
    }
}
