/*
 * Edits the game part of a Windfall poker tournament setting: the chosen game, seat count, level
 * length, seating period and blind position, plus the type-specific parameters and the Flipout,
 * All-in-or-Fold and Bomb pot options. Init must come first, because almost every member reads the
 * bean it stores. InitGameParameters then builds a parameters view model for each tournament type,
 * and SetData supplies level structures before SetSettings or SetDefault fill in values. Selecting
 * a game drives the rest: it picks the tournament type and its parameters view model, broadcasts
 * whether the extra options apply, and reloads level structures when the type changes. Save writes
 * everything back, including the child option view models.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common.View.General.Game;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
	class GameViewModel : BaseValidateViewModel
	{
		const int MIN_PLAYERS = 3;
		/// <summary>
		/// Caps the per-game seat maximum in Players validation, so a game that allows 10 seats is
		/// still limited to 9.
		/// </summary>
		const int MAX_SEATS = 9;

		/// <summary>
		/// Holds one parameters view model per tournament type, filled by InitGameParameters;
		/// SetTournamentType looks them up by key and throws if the type was never added.
		/// </summary>
		readonly Dictionary<TournamentType, WindfallGameParametersViewModel> gameParametersViewModels;
		readonly IDictionary<TournamentType, PokerLevelsStructureNavigationService> pokerLevelStructureNavigationServices;
		readonly IMessenger messenger;
		readonly PokerWindfallService windfallService;
		PokerWindfallSettingsBean bean;
		BLBaseGUID blindPosition;
		bool blindPositionEnabled;
		ObservableCollection<GuidItemViewModel> blindPositionList;
		WindfallGameParametersViewModel gameParametersViewModel;
		bool gamesIsReadOnly;
		TimeSpan levelLength;
		/// <summary>
		/// Set by SetData; SetLevelsStructures reads the Poker list for Poker and the Chinese list
		/// for any other type.
		/// </summary>
		Dictionary<TournamentType, IReadOnlyList<PokerLevelsStructureDictionaryItem>> levelsStructuresDictionary;
		int players;
		int seatingPeriodInSeconds;
		TournamentType tournamentType;
		/// <summary>
		/// The type for which level structures were last loaded; OnGameSelected compares against it
		/// so that structures are not reloaded when the type has not changed.
		/// </summary>
		TournamentType previousTournamentType;

		public GameViewModel(IMessenger messenger, PokerWindfallService windfallService, IDictionary<TournamentType, PokerLevelsStructureNavigationService> pokerLevelStructureNavigationServices)
		{
			this.messenger = messenger;
			this.windfallService = windfallService;
			this.pokerLevelStructureNavigationServices = pokerLevelStructureNavigationServices;

			gameParametersViewModels = new Dictionary<TournamentType, WindfallGameParametersViewModel>();
			OpenBlindPositionDocLinkCommand = new DelegateCommand(OpenBlindPositionDocLink);
			PlayersChangedCommand = new DelegateCommand(OnPlayersChanged);
			// A wallet change rebuilds the list of selectable games.
			messenger.Register<CurrencyChangedMessage>(this, OnCurrencyChanged);

			GameSelectionSingleSelectViewModel = new GameTypeSingleSelectViewModel();
			GameSelectionSingleSelectViewModel.SelectedItemChanged += OnGameSelected;

			// The Flipout and All-in-or-Fold children share this messenger, so they exchange their
			// checked messages and receive the OptionEnabledMessage sent from OnGameSelected.
			FlipoutAdditionalViewModel = new FlipoutAdditionalViewModel(messenger);
			AllInOrFoldAdditionalViewModel = new AllInOrFoldAdditionalViewModel(messenger);
			BombPotAdditionalViewModel = new BombPotAdditionalViewModel();
		}

		public int Players
		{
			get
			{
				return players;
			}
			set
			{
				SetPropertyValue(ref players, value);
			}
		}

		public System.Windows.Input.ICommand PlayersChangedCommand { get; }

		public TimeSpan LevelLength
		{
			get
			{
				return levelLength;
			}
			set
			{
				SetPropertyValue(ref levelLength, value);
			}
		}

		public System.Windows.Input.ICommand OpenBlindPositionDocLinkCommand { get; }

		public ObservableCollection<GuidItemViewModel> BlindPositionList
		{
			get
			{
				return blindPositionList;
			}
			set
			{
				SetPropertyValue(ref blindPositionList, value);
			}
		}

		public BLBaseGUID BlindPosition
		{
			get
			{
				return blindPosition;
			}
			set
			{
				// The follow-up runs only when SetPropertyValue reports a change, which pushes the
				// button-blind flag into the level-structure selector.
				if (SetPropertyValue(ref blindPosition, value))
				{
					OnBlindPositionChanged();
				}
			}
		}

		public bool BlindPositionEnabled
		{
			get
			{
				return blindPositionEnabled;
			}
			set
			{
				// Disabling the blind position resets it to SmallBig through
				// OnBlindPositionEnabledChanged.
				if (SetPropertyValue(ref blindPositionEnabled, value))
				{
					OnBlindPositionEnabledChanged();
				}
			}
		}

		public TournamentType TournamentType
		{
			get
			{
				return tournamentType;
			}
			set
			{
				SetPropertyValue(ref tournamentType, value);
			}
		}

		public bool GamesIsReadOnly
		{
			get
			{
				return gamesIsReadOnly;
			}
			set
			{
				SetPropertyValue(ref gamesIsReadOnly, value);
			}
		}

		public GameTypeSingleSelectViewModel GameSelectionSingleSelectViewModel { get; }

		/// <summary>
		/// Has no field of its own: reads and writes go through the selector's SelectedKey.
		/// </summary>
		string GameName
		{
			get
			{
				return GameSelectionSingleSelectViewModel.SelectedKey;
			}

			set
			{
				GameSelectionSingleSelectViewModel.SelectedKey = value;
			}
		}

		/// <summary>
		/// DataAnnotations range: 1 to 999 seconds, with the error text taken from the resources.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Range(1, 999
			, ErrorMessageResourceName = nameof(Resources.SEATING_PERIOD_VALUE_CANNOT_BE_NULL)
			, ErrorMessageResourceType = typeof(Resources)
		)]
		public int SeatingPeriodInSeconds
		{
			get
			{
				return seatingPeriodInSeconds;
			}
			set
			{
				SetPropertyValue(ref seatingPeriodInSeconds, value);
			}
		}

		public WindfallGameParametersViewModel GameParametersViewModel
		{
			get
			{
				return gameParametersViewModel;
			}
			set
			{
				SetPropertyValue(ref gameParametersViewModel, value);
			}
		}

		public FlipoutAdditionalViewModel FlipoutAdditionalViewModel { get; }

		public AllInOrFoldAdditionalViewModel AllInOrFoldAdditionalViewModel { get; }

		public BombPotAdditionalViewModel BombPotAdditionalViewModel { get; }

		void OnCurrencyChanged(CurrencyChangedMessage message)
		{
			// The service gets the current type, the new wallet and the current game name, and its
			// result replaces the selector's game list.
			var gamesSingleSelector = windfallService.WalletChanged(TournamentType, message.PocketWallet, GameName);
			GameSelectionSingleSelectViewModel.SetGames(gamesSingleSelector);
		}

		void OnGameSelected(string gameName)
		{
			// A blind-position choice is offered only for games in the bean's list of
			// blind-position games.
			BlindPositionEnabled = bean.BlindPositionGameNames.Contains(GameName);
			BLBaseGame blBaseGame = bean.Games[gameName];
			GameMetaType gameMetaType = blBaseGame.GameMetaType;
			bool isHoldemGame = new HoldemGamesCategory(bean.ClubGameTypes).Contains(blBaseGame.GameType);
			bool isHoldemNoLimit = false;

			switch (gameMetaType)
			{
				case GameMetaType.Poker:
					SetTournamentType(TournamentType.Poker);
					((WindfallPokerGameParametersViewModel)GameParametersViewModel).GameChanged(blBaseGame.GameType);
					// Only poker games can be no-limit, so for Chinese poker this flag stays
					// false.
					isHoldemNoLimit = ((BLPokerGame)blBaseGame).PokerGameType.Equals(bean.PokerGameTypes.NoLimit);

					break;
				case GameMetaType.ChinesePoker:
					SetTournamentType(TournamentType.Chinese);

					break;
				default:
					// Any other meta type throws, leaving the type and parameters unchanged.
					throw new TorsatraException(string.Format("Unsupported game meta type: {0}", gameMetaType));
			}

			// True only for no-limit Hold'em; a poker game that is not Hold'em, or any Chinese
			// poker game, sends false.
			messenger.Send(new OptionEnabledMessage(isHoldemGame && isHoldemNoLimit));
			BombPotAdditionalViewModel.HasHoldemGameType(isHoldemGame);

			// Structures are reloaded only on a type change, because SetLevelsStructures also
			// calls SetDefault on the parameters view model.
			var isChangeTournamentType = previousTournamentType != TournamentType;

			GameParametersViewModel.LevelsStructureSingleSelectionViewModel.ClearServerError();

			if (isChangeTournamentType)
			{
				SetLevelsStructures();
				previousTournamentType = TournamentType;
			}

			// The seat limits depend on the game, so Players is checked again against the newly
			// chosen game.
			Validate(nameof(Players));
		}

		void SetTournamentType(TournamentType tournamentType)
		{
			TournamentType = tournamentType;
			// The dictionary indexer throws KeyNotFoundException for a type that
			// InitGameParameters did not create.
			GameParametersViewModel = gameParametersViewModels[tournamentType];
		}

		void OnPlayersChanged()
		{
			Validate(nameof(Players));
		}

		void OpenBlindPositionDocLink()
		{
			WebDocPages.DOCS_URL_POKER_TABLES_BUTTON_BLIND_START.Open(bean.WebDocPageUrl);
		}

		public void Init(PokerWindfallSettingsBean bean)
		{
			this.bean = bean;
			BlindPositionList = ComboUtils.GetGuidItemViewModels(bean.BlindPositionNames);
			FlipoutAdditionalViewModel.Init(bean);
			AllInOrFoldAdditionalViewModel.Init(bean);
			BombPotAdditionalViewModel.Init(bean);
		}

		public void InitGameParameters(OperationType operationType)
		{
			// Create and Clone build every available type, so the user can switch to a game of
			// another type; any other mode builds only the current TournamentType.
			if (operationType == OperationType.Create || operationType == OperationType.Clone)
			{
				foreach (var tournamentType in bean.AvailableTournamentTypes)
				{
					gameParametersViewModels.Add(tournamentType, CreateGameParametersViewModel(tournamentType));
				}
			}
			else
			{
				gameParametersViewModels.Add(TournamentType, CreateGameParametersViewModel(TournamentType));
			}

			foreach (var gameParametersViewModel in gameParametersViewModels.Values)
			{
				// IsReadOnly is copied before Init, so SetViewMode affects these only if it ran
				// earlier.
				gameParametersViewModel.IsReadOnly = IsReadOnly;
				gameParametersViewModel.Init(bean);
			}

			// Re-selects the current type so that GameParametersViewModel points at its entry.
			SetTournamentType(TournamentType);
		}

		WindfallGameParametersViewModel CreateGameParametersViewModel(TournamentType tournamentType)
		{
			// Each type needs a navigation service; an unknown type throws before the switch.
			if (!pokerLevelStructureNavigationServices.ContainsKey(tournamentType))
			{
				throw new TorsatraException("Unsupported tournamentType: " + tournamentType);
			}

			PokerLevelsStructureNavigationService pokerLevelsStructureNavigationService = pokerLevelStructureNavigationServices[tournamentType];

			switch (tournamentType)
			{
				case TournamentType.Poker:
					return new WindfallPokerGameParametersViewModel(
						new PokerLevelsStructureSingleSelectionViewModel(pokerLevelsStructureNavigationService),
						new WindafallGameSpeedPokerViewModel(),
						bean.WebDocPageUrl
					);
				case TournamentType.Chinese:
					return new WindfallChinesePokerGameParametersViewModel(
						new PokerLevelsStructureSingleSelectionViewModel(pokerLevelsStructureNavigationService),
						new WindafallGameSpeedChineseViewModel()
					);
				default:
					throw new TorsatraException("Unsupported view model for tournamentType: " + tournamentType);
			}
		}

		public void SetData(Dictionary<TournamentType, IReadOnlyList<PokerLevelsStructureDictionaryItem>> levelsStructuresDictionary)
		{
			this.levelsStructuresDictionary = levelsStructuresDictionary;
			SetLevelsStructures();
		}

		void SetLevelsStructures()
		{
			// Any type other than Poker reads the Chinese list, so that key must be present.
			IReadOnlyList<PokerLevelsStructureDictionaryItem> levelsStructures = TournamentType == TournamentType.Poker ? levelsStructuresDictionary[TournamentType.Poker] : levelsStructuresDictionary[TournamentType.Chinese];
			GameParametersViewModel.SetLevelsStructures(levelsStructures);
			GameParametersViewModel.SetDefault();
		}

		public void SetSettings(PokerWindfallSetting windfallSetting, OperationType operationType)
		{
			GameName = windfallSetting.GameName;
			Players = windfallSetting.Seats;
			GameParametersViewModel.SetSettings(windfallSetting);
			// A stored null blind position falls back to SmallBig.
			BlindPosition = windfallSetting.BlindPosition ?? bean.BlindPositionTypes.SmallBig;
			LevelLength = windfallSetting.LevelLength;
			// The cast drops fractions, so 5.7 seconds becomes 5.
			SeatingPeriodInSeconds = (int)windfallSetting.SeatingPeriod.TotalSeconds;
			GameParametersViewModel.SetSettings(windfallSetting);

			// Evaluated as (Edit and saved Id) or read-only: the game can't change for an already
			// saved setting or in view mode.
			GamesIsReadOnly = operationType == OperationType.Edit && windfallSetting.Id != null || IsReadOnly;

			FlipoutAdditionalViewModel.SetSettings(windfallSetting);
			AllInOrFoldAdditionalViewModel.SetSettings(windfallSetting);
			BombPotAdditionalViewModel.SetSettings(windfallSetting);
		}

		/// <summary>
		/// Defaults: SmallBig blinds, 3-minute levels, a 5-second seating period and 3 players; the
		/// game and parameters are left untouched.
		/// </summary>
		public void SetDefault()
		{
			BlindPosition = bean.BlindPositionTypes.SmallBig;
			LevelLength = TimeSpan.FromMinutes(3);
			SeatingPeriodInSeconds = 5;
			Players = 3;
		}

		protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
		{
			if (propertyName == nameof(Players))
			{
				// Validation is skipped while no game is selected.
				if (GameName != null)
				{
					BLBaseClubGame clubGame = (BLBaseClubGame)bean.Games[GameName];
					int minSeats = clubGame.MinSeats;
					// Example: a game with 2 to 10 seats allows Players 2 through 9, so 10 gives
					// the error.
					int maxSeats = Math.Min(MAX_SEATS, clubGame.MaxSeats);

					if ((Players < minSeats) || (Players > maxSeats))
					{
						yield return new ValidationError(string.Format("Players must be between {0} and {1} for {2} game", minSeats, maxSeats, clubGame.Caption));
					}
				}
			}

			if (propertyName == nameof(LevelLength))
			{
				// Valid range is from 1 second up to, but not including, 10000 minutes; zero
				// fails.
				if (LevelLength < TimeSpan.FromSeconds(1) || LevelLength >= TimeSpan.FromMinutes(10000))
				{
					yield return new ValidationError(Resources.LEVEL_LENGTH_CANT_BE_NULL);
				}
			}
		}

		void OnBlindPositionEnabledChanged()
		{
			if (!BlindPositionEnabled)
			{
				BlindPosition = bean.BlindPositionTypes.SmallBig;
			}
		}

		void OnBlindPositionChanged()
		{
			// Tells the level-structure selector whether the Button blind position is chosen.
			bool isButtonBlind = bean.BlindPositionTypes.Button.Equals(BlindPosition);
			GameParametersViewModel.LevelsStructureSingleSelectionViewModel.SetButtonBlind(isButtonBlind);
		}

		public void Save(PokerWindfallSetting windfallSetting)
		{
			windfallSetting.GameName = GameName;
			windfallSetting.Seats = Players;
			// Turns seconds back into a TimeSpan, the inverse of SetSettings; 90 becomes 1 minute
			// 30 seconds.
			windfallSetting.SeatingPeriod = new TimeSpan(0, 0, SeatingPeriodInSeconds);
			windfallSetting.LevelLength = LevelLength;
			windfallSetting.BlindPosition = BlindPosition;
			GameParametersViewModel.Save(windfallSetting);

			FlipoutAdditionalViewModel.Save(windfallSetting);
			AllInOrFoldAdditionalViewModel.Save(windfallSetting);
			BombPotAdditionalViewModel.Save(windfallSetting);
		}

		/// <summary>
		/// Locks this view model, its option children and the game selector; the parameters view
		/// models take their read-only state from InitGameParameters.
		/// </summary>
		public void SetViewMode()
		{
			IsReadOnly = true;

			FlipoutAdditionalViewModel.IsReadOnly = true;
			AllInOrFoldAdditionalViewModel.IsReadOnly = true;
			BombPotAdditionalViewModel.IsReadOnly = true;
			GameSelectionSingleSelectViewModel.IsReadOnly = true;
		}
	}
}
