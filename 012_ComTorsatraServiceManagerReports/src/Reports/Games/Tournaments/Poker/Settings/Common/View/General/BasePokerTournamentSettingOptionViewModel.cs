/*
 * Base for poker-specific tournament setting option view models, adding typed access to the shared
 * setting as BLPokerTournamentSettings.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General
{
    internal abstract class BasePokerTournamentSettingOptionViewModel : BaseTournamentSettingOptionViewModel
    {
        protected BasePokerTournamentSettingOptionViewModel(TounamentSettingOptionType optionType) : base(optionType) { }

        /// <summary>
        /// Recasts tournamentSetting on every access; a setting that is not poker throws
        /// InvalidCastException.
        /// </summary>
        protected BLPokerTournamentSettings PokerTournamentSetting => (BLPokerTournamentSettings) tournamentSetting;
    }
}
