/*
 * A message that announces the flipout option was checked or unchecked. It tags the shared
 * checked-message base with the Flipout option type.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Flipout
{
    internal class FlipoutOptionCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public FlipoutOptionCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.Flipout, optionChecked)
        {
        }
    }
}
