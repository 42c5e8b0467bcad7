/*
 * Opens the windfall poker tournament settings window for the create, edit, view, clone and open
 * actions. The constructor resolves the per-server session data, constants and dictionaries once,
 * then wires the games, feature, jackpot and windfall services that later calls share. Each action
 * goes through Show. Show builds a fresh view model, fills a PokerWindfallSettingsBean with lookup
 * data and feature flags, initializes the view model with it and shows a new window, and only then
 * does the view model receive the requested action. Open first loads the setting and picks edit or
 * view from its status.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Linq;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core
{
  class PokerWindfallSettingsActionLogic : ITournamentSettingActionLogic
  {
    readonly Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLConstants constants;
    readonly WindfallFeatureManagerService featureManagerService;
    readonly PokerGamesFinder gamesFinder;
    readonly PokerWindfallGamesService gamesService;
    readonly PokerPayoutTableNavigationService payoutTableService;
    readonly IServer server;
    readonly ServerDictionaries serverDictionaries;
    readonly ServerFormatProvider serverFormatProvider;
    readonly BLSessionData sessionData;
    readonly PokerWindfallService windfallService;
    readonly WindfallJackpotActionLogic windfallJackpotActionLogic;

    public PokerWindfallSettingsActionLogic(IServer server)
    {
      this.server = server;
      this.sessionData = SessionDataCache.Instance[server];
      this.constants = this.sessionData.Constants;
      this.serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);
      this.payoutTableService = new PokerPayoutTableNavigationService(server);
      this.serverFormatProvider = this.sessionData.ServerFormatProvider;
      // gameCategoriesService is local: it is used only to build windfallService below and is not
      // kept as a field.
      PokerGameCategoriesService gameCategoriesService = new PokerGameCategoriesService(this.sessionData.GamesConfig, this.constants.GameFilterCategories, this.constants.ClubGameTypes);
      this.gamesService = new PokerWindfallGamesService(server);
      // gamesFinder wraps gamesService and is then passed to windfallService, so gamesService must
      // exist before this line and gamesFinder before windfallService is built.
      this.gamesFinder = new PokerGamesFinder(this.gamesService, WalletAttributes.General, server);
      this.featureManagerService = new WindfallFeatureManagerService(server);
      this.windfallJackpotActionLogic = new WindfallJackpotActionLogic(server);
      // windfallService receives the same gamesFinder and featureManagerService instances that
      // CreateWindfallBean reads, so both must already be assigned here.
      this.windfallService = new PokerWindfallService(server, this.gamesFinder, gameCategoriesService, this.featureManagerService);
    }

    /// <summary>
    /// Gathers everything the window needs to bind: chat accessibility options sorted by value,
    /// feature flags, wallets and pockets, games, languages, statuses, payout structure types and
    /// blind position data. The form starts on the session's default wallet and the Cash pocket,
    /// and Poker is always an available tournament type.
    /// </summary>
    PokerWindfallSettingsBean CreateWindfallBean()
    {
      GUIDDictionary chatAccessibility = this.serverDictionaries.GetDictionary("DYID_TOURNAMENT_CHAT_ACCESSIBILITY");
      PokerWindfallSettingsBean windfallBean = new PokerWindfallSettingsBean()
      {
        ChatAccessibility = CollectionUtils.SortByValues<BLBaseGUID, string>((IDictionary<BLBaseGUID, string>) chatAccessibility),
        AccessRulesFeatureEnabled = this.featureManagerService.AccessRulesFeatureEnabled,
        TournamentMoneyFeatureEnabled = this.featureManagerService.TournamentMoneyFeatureEnabled,
        DealMakingFeatureEnabled = this.featureManagerService.DealMakingFeatureEnabled,
        CompPointsFeatureEnabled = this.featureManagerService.CompPointsFeatureEnabled,
        TicketsFeatureEnabled = this.featureManagerService.TicketsFeatureEnabled,
        TagsFeatureEnabled = this.featureManagerService.TagsFeatureEnabled,
        BountyJackpotFeatureEnabled = this.featureManagerService.BountyJackpotFeatureEnabled,
        Wallets = this.gamesFinder.GetWalletsDictionary(),
        SelectedWalletId = this.sessionData.DefaultWalletType.Guid,
        SelectedPocketType = PocketType.Cash,
        PayoutStructureTypes = this.constants.PayoutStructureTypes,
        WalletPockets = this.constants.WalletPocket,
        PayoutStructureTypesDictionary = this.serverDictionaries.GetDictionary("DYID_PAYOUT_STRUCTURE_TYPE"),
        Games = this.gamesService.GetAllGamesDictionary(),
        Languages = this.sessionData.Languages,
        DefaultLanguageCode = this.sessionData.Options.DefaultLanguageCode,
        AvailableTournamentTypes = new List<TournamentType>() {
          TournamentType.Poker
        },
        FormatProvider = this.sessionData.ServerFormatProvider,
        TournamentStatuses = this.serverDictionaries.GetDictionary("DYID_TOURNAMENT_SETTINGS_STATUS"),
        EditJackpotEnabled = PermissionsUtils.Check("Edit jackpot", this.server),
        ClubGameTypes = this.sessionData.Constants.ClubGameTypes,
        CompPointsShortName = this.sessionData.GetWalletTypes(WalletAttribute.Points).FirstOrDefault().Value?.ShortName,
        PokerGameTypes = this.constants.PokerGameTypes,
        WebDocPageUrl = new WebDocPageUrl(this.server.Url)
      };
      // With comp points enabled, the short name is read again with First, which throws on an
      // empty sequence, so a points wallet type must exist then. Otherwise the FirstOrDefault
      // value set above stays and may be null.
      if (this.featureManagerService.CompPointsFeatureEnabled)
        windfallBean.CompPointsShortName = this.sessionData.GetWalletTypes(WalletAttribute.Points).First().Value.ShortName;
      // Set after the object initializer because it reads windfallBean.Wallets, which is only
      // assigned inside it.
      windfallBean.PocketWalletCategories = new PocketWalletCategories(windfallBean.Wallets.Keys.ToList(), this.server, false);
      BlindPositionGameService positionGameService = new BlindPositionGameService(this.server);
      windfallBean.BlindPositionGameNames = positionGameService.BlindPositionGameNames;
      windfallBean.BlindPositionNames = positionGameService.BlindPositionNames;
      windfallBean.BlindPositionTypes = positionGameService.BlindPositionTypes;
      // Computed before the feature check, and the non-short-circuit & evaluates both sides
      // anyway, so the games list is scanned even when the Chinese poker feature is off.
      bool hasChinesePokerGame = this.gamesService.GetAllGames().Any(game => game.GameMetaType == GameMetaType.ChinesePoker);
      // Chinese tournaments are offered only when the feature is on and at least one Chinese poker
      // game exists. Otherwise AvailableTournamentTypes holds just Poker and
      // ChinesePokerGameParametersBean stays null.
      if (this.featureManagerService.ChinesePokerFeatureEnabled & hasChinesePokerGame)
      {
        windfallBean.AvailableTournamentTypes.Add(TournamentType.Chinese);
        windfallBean.ChinesePokerGameParametersBean = new ChinesePokerGameParametersBean()
        {
          ScoringTypes = this.constants.OfcScoringTypes,
          RoyaltyTypesDictionary = this.serverDictionaries.GetDictionary("DYID_OFC_ROYALTY"),
          RoyaltyTypes = this.constants.OfcRoyaltyTypes,
          FantasyTypesDictionary = this.serverDictionaries.GetDictionary("DYID_OFC_FANTASY_TYPE"),
          FantasyTypes = this.constants.OfcFantasyTypes,
          ScoringAvailable = this.featureManagerService.ScoringFeatureEnabled,
          RoyaltiesAvailable = this.featureManagerService.RoyaltiesFeatureEnabled
        };
      }
      return windfallBean;
    }

    /// <summary>
    /// The order of steps is: construct the view model with its services, initialize it with the
    /// bean, show the window, then return it so the caller can issue Create, Edit, View or Clone.
    /// Every call opens a new window with its own messenger.
    /// </summary>
    PokerWindfallSettingsViewModel Show()
    {
      Messenger messenger = new Messenger();
      LocalizedTextComparer localizedTextComparer = new LocalizedTextComparer(this.sessionData.Options.DefaultLanguageCode);
      PokerWindfallSettingsViewModel viewModel = new PokerWindfallSettingsViewModel(messenger, this.windfallService, this.payoutTableService, this.InitPokerLevelStructureNavigationServices(), new JackpotNavigationService(this.server), new BountyJackpotService(this.server), this.windfallJackpotActionLogic, this.GetPlayerAccessRuleNavigationService(), this.serverFormatProvider, localizedTextComparer);
      PokerWindfallSettingsBean windfallBean = this.CreateWindfallBean();
      viewModel.Init(windfallBean);
      new PokerWindfallSettingsWindow(viewModel).Show();
      return viewModel;
    }

    IDictionary<TournamentType, PokerLevelsStructureNavigationService> InitPokerLevelStructureNavigationServices()
    {
      // Always creates both entries, Poker and Chinese, whether or not Chinese is offered in the
      // bean.
      return new TournamentType[2]
      {
        TournamentType.Poker,
        TournamentType.Chinese
      }.ToDictionary(tournamentType => tournamentType, tournamentType => new PokerLevelsStructureNavigationService(this.server, tournamentType));
    }

    /// <summary>
    /// The rule list holds the Tournament and PrivateClubGames access areas, and the Tournament
    /// area is passed again as userAccessRuleId.
    /// </summary>
    PlayerAccessRuleNavigationService GetPlayerAccessRuleNavigationService()
    {
      ServerConstants.BLUserAccessAreas userAccessAreas = this.constants.UserAccessAreas;
      BLBaseGUID[] rules = new BLBaseGUID[2]
      {
        userAccessAreas.Tournament,
        userAccessAreas.PrivateClubGames
      };
      BLBaseGUID userAccessRuleId = userAccessAreas.Tournament;
      return new PlayerAccessRuleNavigationService(this.server, rules, userAccessRuleId);
    }

    public void Create() => this.Show().Create();

    public void Edit(BLBaseGUID windfallSettingId) => this.Show().Edit(windfallSettingId);

    public void View(BLBaseGUID windfallSettingId) => this.Show().View(windfallSettingId);

    public void Clone(BLBaseGUID windfallSettingId) => this.Show().Clone(windfallSettingId);

    /// <summary>
    /// The tournament type and status arguments are ignored; only the id reaches the view model.
    /// </summary>
    public void Edit(TournamentType tournamentType, string status, BLBaseGUID windfallSettingId) => this.Edit(windfallSettingId);

    public void View(TournamentType tournamentType, string status, BLBaseGUID windfallSettingId) => this.View(windfallSettingId);

    /// <summary>
    /// Loads the setting before showing anything; if the call result is not loaded, it returns
    /// without opening a window. Editing happens only when editable is true and IsEditable accepts
    /// the status; otherwise the setting opens read-only. Any exception from loading or showing
    /// goes to MessageHelper.ProcessError instead of reaching the caller.
    /// </summary>
    public async void Open(BLBaseGUID windfallSettingId, bool editable)
    {
      try
      {
        CallResult<PokerWindfallSetting> windfallSettings = await this.windfallService.LoadPokerWindfallSettings(windfallSettingId);
        if (!windfallSettings.IsLoaded)
          return;
        if (editable && this.IsEditable(windfallSettings.Value))
          this.Show().Edit(windfallSettings.Value);
        else
          this.Show().View(windfallSettings.Value);
      }
      catch (Exception ex)
      {
        MessageHelper.ProcessError(ex);
      }
    }

    /// <summary>
    /// Only the Virgin and Closed statuses count as editable; any other status makes Open fall back
    /// to view mode. Status must not be null, since Equals is called on it.
    /// </summary>
    bool IsEditable(PokerWindfallSetting tournamentSetting)
    {
      ServerConstants.BLTourneySettingsStatuses tourneySettingsStatuses = this.constants.TourneySettingsStatuses;
      return tournamentSetting.Status.Equals(tourneySettingsStatuses.Virgin) || tournamentSetting.Status.Equals(tourneySettingsStatuses.Closed);
    }
  }
}
