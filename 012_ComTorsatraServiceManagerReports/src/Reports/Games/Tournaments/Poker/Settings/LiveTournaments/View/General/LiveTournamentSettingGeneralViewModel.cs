/*
 * Backs the general settings section of a live tournament editor. It binds buy-in, prize pool,
 * currency, game, localized names and descriptions, tags and Teen Patti limits, and copies them
 * between a BLBaseTournamentSetting and the UI. The constructor builds the child selectors and
 * hooks their change events. Load reads the bean's flags, fills currencies and languages, and
 * subscribes to the bean's wallet callback. SetTournamentSetting must supply the setting before
 * Init copies its values in or Save writes them back. Picking a currency updates the money format
 * and reports the wallet and game to the bean, and picking a game sets the tournament type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Game.TeenPattiSettingMaximum;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.General;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Tokens;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.General
{
	internal class LiveTournamentSettingGeneralViewModel : BaseValidateViewModel
	{
		/// <summary>
		/// Shared context that supplies lookups (games, wallets, languages, password and break
		/// types) and callbacks; set once in the constructor.
		/// </summary>
		private readonly LiveTournamentSettingBean bean;

		/// <summary>
		/// Resolves the money format for the selected pocket and wallet.
		/// </summary>
		private readonly ServerFormatProvider provider;

		private decimal buyIn;

		/// <summary>
		/// Orders the language rows by the bean's default language code; built in Load and null
		/// until then, so Init needs Load to have run.
		/// </summary>
		private LocalizedTextComparer comparer;

		private bool gamesIsReadOnly;

		private bool isEditable;

		private ObservableCollection<LocalizedParametersViewModel> localizedTextViewModels;

		private IMoneyFormat moneyFormat;

		private decimal prizePool;

		private LocalizedTextViewModel selectedLocalizedTextViewModel;

		/// <summary>
		/// The setting being edited; assigned through SetTournamentSetting and read by both Init
		/// and Save.
		/// </summary>
		private BLBaseTournamentSetting tournamentSetting;

		private TournamentType tournamentType;

		private bool isSatellite;

		private TeenPattiSettingMaximumViewModel teenPattiSettingMaximum;

		private bool teenPattiSettingMaximumVisibility;

		private bool tagsVisible;

		public decimal BuyIn
		{
			get { return buyIn; }
			set { SetPropertyValue(ref buyIn, value, nameof(BuyIn)); }
		}

		private PocketWalletCategories PocketWalletCategories
		{
			get { return bean.PocketWalletCategories; }
		}

		private ServerConstants.BLTournamentBreakType TournamentBreakType
		{
			get { return bean.TournamentBreakTypes; }
		}

		public CurrencySingleSelectViewModel CurrencySingleSelectViewModel { get; }

		private PocketWallet SelectedPocketWallet
		{
			get { return CurrencySingleSelectViewModel.SelectedKey; }
		}

		public bool IsEditable
		{
			get { return isEditable; }
			set { SetPropertyValue(ref isEditable, value, nameof(IsEditable)); }
		}

		public decimal PrizePool
		{
			get { return prizePool; }
			set { SetPropertyValue(ref prizePool, value, nameof(PrizePool)); }
		}

		public IMoneyFormat MoneyFormat
		{
			get { return moneyFormat; }
			private set { SetPropertyValue(ref moneyFormat, value, nameof(MoneyFormat)); }
		}

		public bool GamesIsReadOnly
		{
			get { return gamesIsReadOnly; }
			set { SetPropertyValue(ref gamesIsReadOnly, value, nameof(GamesIsReadOnly)); }
		}

		public bool IsSatellite
		{
			get { return isSatellite; }
			set { SetPropertyValue(ref isSatellite, value, nameof(IsSatellite)); }
		}

		public TournamentType TournamentType
		{
			get => tournamentType;
			set => SetPropertyValue(ref tournamentType, value, nameof(TournamentType));
		}

		public GameTypeSingleSelectViewModel GameSelectionSingleSelectViewModel { get; }

		private string GameName
		{
			get { return GameSelectionSingleSelectViewModel.SelectedKey; }
			set { GameSelectionSingleSelectViewModel.SelectedKey = value; }
		}

		public ObservableCollection<LocalizedParametersViewModel> LocalizedTextViewModels
		{
			get { return localizedTextViewModels; }
			set { SetPropertyValue(ref localizedTextViewModels, value, nameof(LocalizedTextViewModels)); }
		}

		public LocalizedTextViewModel SelectedLocalizedTextViewModel
		{
			get { return selectedLocalizedTextViewModel; }
			set
			{
				SetPropertyValue(ref selectedLocalizedTextViewModel, value,
					nameof(SelectedLocalizedTextViewModel));
			}
		}

		public TokenViewModel TokenViewModel { get; }

		public TeenPattiSettingMaximumViewModel TeenPattiSettingMaximum
		{
			get => teenPattiSettingMaximum;
			set => SetPropertyValue(ref teenPattiSettingMaximum, value, nameof(TeenPattiSettingMaximum));
		}

		public bool TeenPattiSettingMaximumVisibility
		{
			get => teenPattiSettingMaximumVisibility;
			set => SetPropertyValue(ref teenPattiSettingMaximumVisibility, value,
				nameof(TeenPattiSettingMaximumVisibility));
		}

		public bool TagsVisible
		{
			get => tagsVisible;
			set => SetPropertyValue(ref tagsVisible, value, nameof(TagsVisible));
		}

		/// <summary>
		/// Creates the child view models and subscribes to game and currency selection; no data is
		/// loaded until Load runs.
		/// </summary>
		public LiveTournamentSettingGeneralViewModel(ServerFormatProvider provider, LiveTournamentSettingBean bean)
		{
			this.provider = provider;
			this.bean = bean;
			GameSelectionSingleSelectViewModel = new GameTypeSingleSelectViewModel();
			GameSelectionSingleSelectViewModel.SelectedItemChanged += OnGameSelected;
			TokenViewModel = new TokenViewModel();
			CurrencySingleSelectViewModel = new CurrencySingleSelectViewModel();
			CurrencySingleSelectViewModel.SelectedItemChanged += OnSelectedPocketWallet;
			TeenPattiSettingMaximum = new TeenPattiSettingMaximumViewModel(bean.WebDocPageUrl);
		}

		/// <summary>
		/// Refreshes the money format first, then tells the bean the new wallet together with the
		/// currently selected game.
		/// </summary>
		private void OnSelectedPocketWallet(PocketWallet pocketWallet)
		{
			SetCurrencyFormat();
			OnWalletChanged(pocketWallet);
		}

		/// <summary>
		/// Reads pocket and wallet from the current selection, so CurrencySingleSelectViewModel
		/// must already hold the new key; the provider's result is cast to IMoneyFormat.
		/// </summary>
		private void SetCurrencyFormat()
		{
			MoneyFormat =
				(IMoneyFormat)provider.GetWalletFormat(SelectedPocketWallet.Pocket, SelectedPocketWallet.Wallet);
		}

		/// <summary>
		/// The tag list passed in is ignored when the bean's tags feature is off.
		/// </summary>
		public void SetData(IReadOnlyList<string> tournamentSettingData)
		{
			if (bean.TagsFeatureEnabled)
			{
				TokenViewModel.SetTags(tournamentSettingData);
			}
		}

		/// <summary>
		/// Set as NameChanged on every language row in Load. A name counts only if it is non-blank
		/// after trimming. If any one row has a name, every row gets HasName true and revalidates
		/// Name, so a name in only one language satisfies all rows. Blanking that last name sets
		/// HasName false on all rows again.
		/// </summary>
		private void OnNameChanged()
		{
			bool isNameSet = LocalizedTextViewModels.Any(model => !string.IsNullOrEmpty(model.Name?.Trim()));

			foreach (LocalizedParametersViewModel localizedParametersViewModel in LocalizedTextViewModels)
			{
				localizedParametersViewModel.HasName = isNameSet;
				localizedParametersViewModel.Validate("Name");
			}
		}

		public void SetTournamentSetting(BLBaseTournamentSetting setting)
		{
			tournamentSetting = setting;
		}

		/// <summary>
		/// Looks up the game by key in bean.Games, and shows the Teen Patti limits only for Teen
		/// Patti games. The Poker meta type maps to a Poker tournament and ChinesePoker maps to
		/// Chinese. Any other meta type throws TorsatraException before the bean is notified.
		/// </summary>
		private void OnGameSelected(string gameName)
		{
			BLBaseGame game = bean.Games[gameName];
			var gameMetaType = game.GameMetaType;
			TeenPattiSettingMaximumVisibility = game.GameType.Equals(bean.ClubGameTypes.TeenPatti);

			if (gameMetaType == GameMetaType.Poker)
			{
				TournamentType = TournamentType.Poker;
			}
			else if (gameMetaType == GameMetaType.ChinesePoker)
			{
				TournamentType = TournamentType.Chinese;
			}
			else
			{
				throw new TorsatraException("Unsupported game meta type: " + gameMetaType);
			}

			bean.TournamentTypeChanged?.Invoke(TournamentType);
		}

		/// <summary>
		/// Handler for bean.OnWalletChanged, subscribed in Load; replaces the game choices with
		/// those from the selector.
		/// </summary>
		private void SetGames(GamesSingleSelector selector)
		{
			GameSelectionSingleSelectViewModel.SetGames(selector);
		}

		/// <summary>
		/// Preselects the bean's default pocket and wallet for a new setting and resets the Teen
		/// Patti limits; buy-in, prize pool and names are left as they are.
		/// </summary>
		public void SetDefault()
		{
			PocketType? pocketType = bean.SelectedPocketType;
			BLBaseGUID walletId = bean.SelectedWalletId;
			PocketWallet pocketWallet = PocketWalletCategories.Get(pocketType, walletId);

			CurrencySingleSelectViewModel.SelectedKey = pocketWallet;
			TeenPattiSettingMaximum.SetDefault();
		}

		/// <summary>
		/// Copies the setting into the UI. It requires SetTournamentSetting and Load first, because
		/// it uses the language rows, comparer and TagsVisible that Load sets up.
		/// </summary>
		public void Init()
		{
			PocketType? pocketType = tournamentSetting.PocketType;
			BLBaseGUID walletId = tournamentSetting.WalletId;
			PocketWallet pocketWallet = PocketWalletCategories.Get(pocketType, walletId);

			CurrencySingleSelectViewModel.SelectedKey = pocketWallet;
			BuyIn = tournamentSetting.BuyIn;
			PrizePool = tournamentSetting.LiveTournamentPrizePool;
			// The game is locked when editing a setting that already has a Guid, or when the whole
			// view is read-only. A setting with a null Guid in edit mode keeps the game
			// selectable.
			GamesIsReadOnly = (bean.OperationType == OperationType.Edit && tournamentSetting.Guid != null) ||
							  IsReadOnly;
			GameName = tournamentSetting.GameName;

			foreach (LocalizedParametersViewModel model in localizedTextViewModels)
			{
				// Each language row takes the caption and description with a matching language
				// code; a language with no match gets null.
				model.Name = tournamentSetting.Captions.FirstOrDefault(text => text.LanguageCode.Equals(model.LanguageCode))?.Text;
				model.Text = tournamentSetting.Descriptions.FirstOrDefault(text => text.LanguageCode.Equals(model.LanguageCode))?.Text;
			}

			// The rows are re-sorted with the same comparer, and the new collection is assigned
			// through the property setter so the view is notified.
			LocalizedTextViewModels =
					new ObservableCollection<LocalizedParametersViewModel>(localizedTextViewModels.OrderBy(model => model, comparer));

			// Selects the first language that has a name; if none has one, the first row selected
			// in Load stays selected.
			var firstLocalizedText = localizedTextViewModels.FirstOrDefault(model => !string.IsNullOrEmpty(model.Name));
			if (firstLocalizedText != null)
			{
				SelectedLocalizedTextViewModel = firstLocalizedText;
			}

			// Tags are copied only when the tags feature is on; a null tag list stays null.
			if (TagsVisible)
			{
				TokenViewModel.SelectedTags = tournamentSetting.Tags?.ToList();
			}

			TeenPattiSettingMaximum.SetSettings(tournamentSetting.TeenPattiGameParams);
		}

		/// <summary>
		/// Must run before Init. The read-only state is pushed down to the currency selector, the
		/// game selector and each language row. bean.Languages needs at least one entry, because
		/// First throws on an empty sequence.
		/// </summary>
		public void Load()
		{
			IsReadOnly = bean.IsReadOnly;
			CurrencySingleSelectViewModel.IsReadOnly = IsReadOnly;
			IsEditable = bean.OperationType == OperationType.Edit;
			GameSelectionSingleSelectViewModel.IsReadOnly = IsReadOnly;
			IsSatellite = bean.IsSatellite;
			CurrencySingleSelectViewModel.SetPocketWallets(bean.PocketWalletCategories);
			// Lets the bean refill the game list through SetGames when it handles a wallet change.
			bean.OnWalletChanged += SetGames;
			TagsVisible = bean.TagsFeatureEnabled;
			comparer = new LocalizedTextComparer(bean.DefaultLanguageCode);

			LocalizedTextViewModels = new ObservableCollection<LocalizedParametersViewModel>(
				bean.Languages.Select(language => new LocalizedParametersViewModel(language)
				{
					NameChanged = OnNameChanged,
					IsReadOnly = IsReadOnly
				}).OrderBy(model => model, comparer).ToList());
			SelectedLocalizedTextViewModel = LocalizedTextViewModels.First();
		}

		/// <summary>
		/// Forwards the new wallet together with the game selected at that moment.
		/// </summary>
		private void OnWalletChanged(PocketWallet selectedPocketWallet)
		{
			bean.WalletChanged?.Invoke(selectedPocketWallet, GameName);
		}

		/// <summary>
		/// Writes the UI values back into the setting supplied through SetTournamentSetting.
		/// </summary>
		public void Save()
		{
			tournamentSetting.GameName = GameName;
			tournamentSetting.WalletId = CurrencySingleSelectViewModel.Wallet;
			tournamentSetting.PocketType = CurrencySingleSelectViewModel.Pocket;
			tournamentSetting.BuyIn = BuyIn;
			tournamentSetting.LiveTournamentPrizePool = PrizePool;
			// Live tournaments are always saved with fixed values: no break schedule, no password,
			// tickets allowed and a single entry, whatever the setting held before.
			tournamentSetting.BreakScheduleType = TournamentBreakType.None;
			tournamentSetting.PasswordType = bean.PasswordTypes.NoPassword;
			tournamentSetting.AllowTournamentTickets = true;
			tournamentSetting.SetSingleEntry();
			// Every language row is passed on, including rows whose name or text is empty.
			foreach (LocalizedParametersViewModel viewModel in LocalizedTextViewModels)
			{
				tournamentSetting.SetCaption(viewModel.LanguageCode, viewModel.Name);
				tournamentSetting.SetDescription(viewModel.LanguageCode, viewModel.Text);
			}

			// Tags are written only when the feature is on; otherwise the setting keeps the tags
			// it already has.
			if (TagsVisible)
			{
				tournamentSetting.Tags = TokenViewModel.SelectedTags?.ToList();
			}

			// The Teen Patti limits are written back for every game, not only for Teen Patti
			// games.
			tournamentSetting.TeenPattiGameParams = TeenPattiSettingMaximum.GetSettings();
		}
	}
}
