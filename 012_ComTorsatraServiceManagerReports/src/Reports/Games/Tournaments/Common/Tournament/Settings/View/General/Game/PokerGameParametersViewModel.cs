/*
 * Defines the poker game parameters editor and a message describing a game change. The editor
 * extends the shared game parameters base with a game speed sub-view model. Each lifecycle call
 * (Load, SetDefault, Init, SetTournamentSettings, Save) runs the base step first and then the same
 * step on the game speed model.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game
{
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
	using DevExpress.Mvvm;

	/// <summary>
	/// Immutable message pairing a tournament type with a boost flag.
	/// </summary>
	internal class PokeGameChangedMessage
    {
        public PokeGameChangedMessage(TournamentType tournamentType, bool boost)
        {
            Boost = boost;
            TournamentType = tournamentType;
        }

        public TournamentType TournamentType { get; }
        public bool Boost { get; }
    }

    internal class PokerGameParametersViewModel : BaseGameParametersViewModel
    {
        public PokerGameParametersViewModel(
            PokerLevelsStructureSingleSelectionViewModel pokerLevelsStructureItemsViewModel,
            GameSpeedPokerViewModel gameSpeedPokerViewModel)
            : base(pokerLevelsStructureItemsViewModel)
        {
            GameSpeedPokerViewModel = gameSpeedPokerViewModel;
        }

        public GameSpeedPokerViewModel GameSpeedPokerViewModel { get; }

        /// <summary>
        /// After loading, level structure server errors raised by the bean are routed to the level
        /// structure selector; each Load adds one subscription to the bean's event.
        /// </summary>
        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            GameSpeedPokerViewModel.Load(bean);
            bean.LevelStructureServerErrorOccured += OnLevelStructureServerError;
        }

        private void OnLevelStructureServerError(string error)
        {
            // The error text is handed to the level structure selector unchanged.
            PokerLevelsStructureSingleSelectionViewModel.SetServerError(error);
        }

        public override void SetDefault()
        {
            base.SetDefault();
            GameSpeedPokerViewModel.SetDefault();
        }

        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            base.Init(tournamentSetting);
            GameSpeedPokerViewModel.Init(tournamentSetting);
        }

        public override void SetTournamentSettings(BLBaseTournamentSetting tournamentSetting)
        {
            base.SetTournamentSettings(tournamentSetting);
            GameSpeedPokerViewModel.SetTournamentSettings(tournamentSetting);
        }

        public override void Save()
        {
            base.Save();
            GameSpeedPokerViewModel.Save();
        }
    }
}
