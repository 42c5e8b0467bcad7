/*
 * Messenger message reporting that the boost option was checked or unchecked, with the option type
 * fixed to Boost.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.Boost
{
    internal class BoostCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public BoostCheckedMessage(bool optionChecked) 
            : base(TounamentSettingOptionType.Boost, optionChecked) { }
    }
}
