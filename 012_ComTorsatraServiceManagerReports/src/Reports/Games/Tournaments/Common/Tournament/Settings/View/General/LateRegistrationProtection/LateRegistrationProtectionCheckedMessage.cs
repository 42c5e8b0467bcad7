/*
 * Carries the checked state of the late-registration-protection option over the messenger, tagged
 * with the LateRegistrationProtection option type so that receivers of the shared base message
 * type can tell which setting changed.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game.Break;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistrationProtection
{
    internal class LateRegistrationProtectionCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public LateRegistrationProtectionCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.LateRegistrationProtection, optionChecked)
        {
        }
    }
}
