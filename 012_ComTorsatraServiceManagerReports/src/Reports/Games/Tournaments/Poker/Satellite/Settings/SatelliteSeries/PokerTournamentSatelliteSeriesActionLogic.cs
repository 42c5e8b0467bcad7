/*
 * Runs the dialog that creates, edits or clones a poker satellite tournament series, which is a
 * set of tournament settings sharing one pocket and wallet. The constructor builds repositories
 * and services for one server and fills a SatelliteSeriesBean whose delegates point back to
 * private methods here, so the presenter and form act only through the bean. Create, Edit and
 * Clone all call Init, set the operation type and Show the form before any server data arrives.
 * Loading then runs asynchronously and ends by raising the bean's OnLoad callback. All later
 * actions (wallet checks and changes, adding or editing settings, loading payout tables, saving)
 * read and change the single tournamentSeries field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Server;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

using TorsatraException = Com.Torsatra.ServiceManager.General.TorsatraException;
using Resources = Com.Torsatra.ServiceManager.Reports.Properties.Resources;
using FeatureKeys = Com.Torsatra.ServiceManager.Reports.Registrators.FeatureKeys;
using Feature = Com.Torsatra.ServiceManager.BaseUI.Feature;
using BLHelper = Com.Torsatra.ServiceManager.BizLogic.BLHelper;
using BLLogicError = Com.Torsatra.ServiceManager.BizLogic.BLLogicError;
using Com.Torsatra.ServiceManager.CommManagers;
using AsyncCallEventArgs = Com.Torsatra.ServiceManager.CommManagers.AsyncCallEventArgs;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;
using StringUtils = Com.Torsatra.ServiceManager.Utils.StringUtils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries
{
    /// <summary>
    /// One instance serves one dialog and holds one series at a time in tournamentSeries.
    /// </summary>
    class PokerTournamentSatelliteSeriesActionLogic
    {
        /// <summary>
        /// Assigned in Create, or in LoadSatelliteSeries once the server returns the series; every
        /// bean delegate works on this same object.
        /// </summary>
        BLPokerTournamentSeries tournamentSeries;

        private readonly IServer server;
        /// <summary>
        /// Shared contract with the presenter: dictionaries and delegates flow out, and the
        /// presenter's callbacks (OnLoad, OnSave, OnAddTournamentSetting, OnEditTournamentSetting)
        /// are invoked here with null-conditional calls, so an unset callback is skipped.
        /// </summary>
        private readonly SatelliteSeriesBean bean;
        /// <summary>
        /// One Messenger instance is handed to both the payout tables view model and the presenter,
        /// so both use the same channel.
        /// </summary>
        private readonly IMessenger messenger;
        private readonly BasePayoutTableRepository payoutTableRepository;
        private readonly PokerSatelliteSeriesRepository pokerSatelliteSeriesRepository;
        private readonly BaseTournamentPayoutTableItemsService tournamentPayoutTableItemsService;
        private readonly PokerGamesFinder gamesFinder;
        private readonly BLSessionData sessionData;
        private readonly BLConstants constants;
        private readonly ServerDictionaries serverDictionaries;
        private readonly FeatureManager featureManager;
        private readonly PokerPayoutTableNavigationService payoutTableNavigationService;

        public PokerTournamentSatelliteSeriesActionLogic(IServer server)
        {
            this.server = server;

            payoutTableRepository = new PokerPayoutTableRepository(server);
            pokerSatelliteSeriesRepository = new PokerSatelliteSeriesRepository(server);
            tournamentPayoutTableItemsService = new PokerTournamentPayoutTableItemsService(server);
            gamesFinder = new PokerGamesFinder(new PokerChineseTournamentGamesService(server), WalletAttributes.General, server);

            payoutTableNavigationService = new PokerPayoutTableNavigationService(server);
            messenger = new Messenger();

            // Session data and dictionaries come from process-wide caches keyed by server.
            sessionData = SessionDataCache.Instance[server];

            constants = sessionData.Constants;
            serverDictionaries = AllDictionaries.Instance.GetDictionaries(server);

            featureManager = FeatureManager.Instance;

            // Method groups become delegates bound to this instance, which is how the presenter
            // reaches the private methods below.
            bean = new SatelliteSeriesBean
            {
                Constants = constants,
                PayoutTablesViewModel = new PayoutTablesViewModel(messenger, payoutTableNavigationService),

                CreateLiveTournamentSetting = CreateLiveTournamentSetting,
                CreateRegularTournamentSetting = CreateRegularTournamentSetting,
                CreateSitNGoSetting = CreateSitNGoSetting,
                
                EditTournamentSetting = EditTournamentSetting,

                WalletChanged = WalletChanged,
                IsWalletAvailable = IsWalletAvailable,

                LoadPayoutTable = LoadPayoutTable,

                Save = Save
            };

            // The view model needs the structure type constants plus the server dictionary that
            // captions them, and may only create Satellite payout tables.
            bean.PayoutTablesViewModel.SetPayoutStructureTypes(constants.PayoutStructureTypes, serverDictionaries.GetDictionary("DYID_PAYOUT_STRUCTURE_TYPE"));
            bean.PayoutTablesViewModel.SetCreatablePayoutTableType(CreatablePayoutTableType.Satellite);
        }

        private void Init()
        {
            // Init rebuilds every dictionary each time a dialog opens; the status converter also
            // receives every TourneySettingStatus value.
            bean.TourneyTypesDictionary = new TourneyTypeEnumConverter(constants.TourneyTypes).ConvertDictionary(serverDictionaries.GetDictionary("DYID_TOURNEY_TYPE"));
            bean.ScheduleTypesDictionary = serverDictionaries.GetDictionary("DYID_SCHEDULE_TYPE");
            bean.KnockoutTypesDictionary = serverDictionaries.GetDictionary("DYID_KNOCKOUT_TYPE");
            bean.TournamentSettingStatusesDictionary = new TourneySettingStatusEnumConverter(constants.TourneySettingsStatuses).ConvertDictionary(serverDictionaries.GetDictionary("DYID_TOURNAMENT_SETTINGS_STATUS"),
                Enum.GetValues(typeof(TourneySettingStatus)).Cast<TourneySettingStatus>().ToList());
            bean.FantasyGameSuffixesDictionary = serverDictionaries.GetDictionary("DYID_OFC_FANTASY_GAME_SUFFIX");
            // Keeps only the keys the feature manager reports as present for this server; if just
            // KNOCKOUT_TOURNAMENTS is on, the list holds that single key.
            bean.AvailableFeatures = new[]
            {
                FeatureKeys.POKER_LIVE_TOURNAMENTS,
                FeatureKeys.KNOCKOUT_TOURNAMENTS,
                FeatureKeys.GAMBLING_NETWORK,
                FeatureKeys.TIMEBASED_TOURNAMENTS,
            }
            .Where((featureKey) => featureManager.HasFeature(new Feature(featureKey), server, null))
            .ToList();
            bean.FormatProvider = sessionData.ServerFormatProvider;
        }

        private void Show()
        {
            // Wallet categories are built from the wallet keys of the games finder's dictionary.
            PocketWalletCategories categories = new PocketWalletCategories(gamesFinder.GetWalletsDictionary().Keys.ToList(), server, true);
            TournamentSatelliteSeriesForm form = new TournamentSatelliteSeriesForm();
            new TournamentSatelliteSeriesPresenter(messenger, form, categories, bean).Show();
        }

        /// <summary>
        /// The empty series is bound to the bean before Show so the form opens on it; Load runs
        /// after Show, so the form is visible while payout table items arrive.
        /// </summary>
        public void Create()
        {
            Init();

            bean.OperationType = OperationType.Create;

            tournamentSeries = new BLPokerTournamentSeries(server);
            bean.TournamentSeries = tournamentSeries;

            Show();
            Load();
        }

        /// <summary>
        /// Being async void, no caller can await this or catch its errors, so failures are reported
        /// here; OnLoad is raised only when the items loaded without an exception.
        /// </summary>
        private async void Load()
        {
            try
            {
                await LoadPayoutTableItems();

                OnLoad();
            }
            catch (Exception exc)
            {
                MessageHelper.ProcessError(exc);
            }
        }

        private void OnLoad()
        {
            bean.OnLoad?.Invoke();
        }

        /// <summary>
        /// Shared by Edit and Clone; unlike Create, the series is assigned only after the form is
        /// shown, when the server answers.
        /// </summary>
        private void Edit(OperationType operationType, BLBaseGUID seriesId)
        {
            Init();

            bean.OperationType = operationType;

            Show();
            LoadSatelliteSeries(seriesId);
        }

        public void Edit(BLBaseGUID seriesId)
        {
            Edit(OperationType.Edit, seriesId);
        }

        public void Clone(BLBaseGUID seriesId)
        {
            Edit(OperationType.Clone, seriesId);
        }

        /// <summary>
        /// When the series is not loaded it returns quietly and OnLoad is never raised.
        /// </summary>
        private async void LoadSatelliteSeries(BLBaseGUID seriesId)
        {
            try
            {
                AsyncCallEventArgs eventArgs = await pokerSatelliteSeriesRepository.GetSatelliteSeries(seriesId);
                if (!eventArgs.IsLoaded)
                {
                    return;
                }

                // First throws when the result list is empty; the catch below reports it.
                tournamentSeries = eventArgs.Objects.Cast<BLPokerTournamentSeries>().First();
                bean.TournamentSeries = tournamentSeries;

                // For a clone, the series Guid and each tournament Guid are cleared, so the copy
                // no longer carries the source's identifiers.
                if (bean.OperationType == OperationType.Clone)
                {
                    tournamentSeries.Guid = null;

                    foreach (BLBaseTournamentSetting tournament in tournamentSeries.Tournaments)
                    {
                        tournament.Guid = null;
                    }
                }

                // Payout items must be in the view model before OnLoadLoadPayoutTableItems matches
                // tournaments against them.
                await LoadPayoutTableItems();

                OnLoadLoadPayoutTableItems();
            }
            catch (Exception exc)
            {
                MessageHelper.ProcessError(exc);
            }
        }

        /// <summary>
        /// Matches each tournament to a payout table item, sets the tournament's structure type and
        /// table id, then fetches ticket tables before raising OnLoad; any exception, including
        /// First finding no item, is reported instead.
        /// </summary>
        private async void OnLoadLoadPayoutTableItems()
        {
            try
            {
                IReadOnlyList<PayoutTableItemViewModel> items = bean.PayoutTablesViewModel.Items;
                // With no series or no items there is nothing to match, and OnLoad is not raised.
                if (tournamentSeries == null || items == null || !items.Any())
                {
                    return;
                }

                List<BLBaseGUID> ticketPayoutTableIds = new List<BLBaseGUID>();
                (from tournament in tournamentSeries.Tournaments
                 let payoutTableId = tournament.PayoutTableId
                 where tournament.TourneyType != TourneyTypes.Live
                 select new
                 {
                     payoutTableId,
                     structureType = items.First(item => item.Key.Equals(payoutTableId)).StructureType,
                     tournament
                 }).ToList().ForEach(item =>
                 {
                     item.tournament.SetPayoutTable(item.structureType, item.payoutTableId);
                     // Only tables whose structure type equals TicketsByPrizePool are collected
                     // for a full fetch.
                     if (item.structureType.Equals(constants.PayoutStructureTypes.TicketsByPrizePool))
                     {
                         ticketPayoutTableIds.Add(item.payoutTableId);
                     }
                 });

                // Example: two tournaments sharing ticket table A and one on a fixed table B give
                // [A, A], reduced here to [A], so one request is made.
                ticketPayoutTableIds = ticketPayoutTableIds.Distinct().ToList();
                if (ticketPayoutTableIds.Any())
                {
                    // OnLoad follows the await, so the presenter sees the series with the ticket
                    // tables already attached.
                    await LoadPayoutTables(ticketPayoutTableIds);
                    OnLoad();
                }
                else
                {
                    OnLoad();
                }
            }
            catch (Exception exc)
            {
                MessageHelper.ProcessError(exc);
            }
        }

        /// <summary>
        /// Called by the presenter before a wallet switch; a series with no links accepts any
        /// wallet. Otherwise every reason is collected and all are shown in one error message,
        /// returning false if there is at least one.
        /// </summary>
        private bool IsWalletAvailable(PocketWallet pocketWallet)
        {
            if (!tournamentSeries.Links.Any())
            {
                return true;
            }

            ICollection<string> messages = new List<string>();
            // A TM pocket is refused while any linked setting is a Live tournament.
            if (pocketWallet.Pocket == PocketType.Tm &&
                tournamentSeries.Links.Any(link => link.CurrentTournamentSetting.TourneyType == TourneyTypes.Live))
            {
                messages.Add("Series with Live tournament must be for Cash, not for TM. If you need to change currency type, you must delete the Live tournament.");
            }

            // Each tournament's game must exist in the target wallet; if not, the message lists
            // the currency codes of the wallets where that game is offered.
            foreach (BLBaseTournamentSetting tournament in tournamentSeries.Tournaments)
            {
                string gameName = tournament.GameName;
                var gameWallets = gamesFinder.GetGameWallets(gameName);
                if (!gameWallets.Contains(pocketWallet.Wallet))
                {
                    // Codes are sorted before StringUtils joins them into a comma-separated
                    // string, so the order is stable.
                    var codeList = gameWallets.Select(sessionData.GetWalletCurrencyCode).ToList();
                    codeList.Sort();
                    string currencyCodes = StringUtils.GetCommaSeparatedString(codeList);
                    var game = gamesFinder.GetGame(gameName);

                    messages.Add(string.Format(Resources.CURRENCY_CANT_BE_CHANGED_FOR_TOURNAMENT, tournament.Name, game.Caption, currencyCodes));
                }
            }

            if (!messages.Any())
            {
                return true;
            }

            MessageHelper.ShowErrorMessage(BLHelper.GetStringFromList(messages));
            return false;
        }

        /// <summary>
        /// Refreshes game captions for the new wallet and stores pocket and wallet on the series; a
        /// series with no links stops there.
        /// </summary>
        private void WalletChanged(PocketWallet pocketWallet)
        {
            bean.Games = gamesFinder.GetGameCaptionsDictionary(pocketWallet.Wallet);
            tournamentSeries.SetPocketId(pocketWallet.Pocket);
            tournamentSeries.SetWalletId(pocketWallet.Wallet);
            if (!tournamentSeries.Links.Any())
            {
                return;
            }

            foreach (BLBaseTournamentSetting tournamentSetting in tournamentSeries.Tournaments)
            {
                // Each setting is remapped to the game FindGame returns for the same name in the
                // new wallet, taking that game's Name and Wallet.
                BLBaseGame game = gamesFinder.FindGame(pocketWallet.Wallet, tournamentSetting.GameName);

                tournamentSetting.GameName = game.Name;
                tournamentSetting.WalletId = game.Wallet;

                if (!tournamentSetting.PocketType.Equals(pocketWallet.Pocket))
                {
                    tournamentSetting.PocketType = pocketWallet.Pocket;
                    // Example: switching a setting from TM to Cash with TotalCost 0 sets AllowCash
                    // true and AllowTournamentMoney false; with TotalCost 10 both flags stay as
                    // they were, and they are left alone when the pocket is unchanged.
                    if (tournamentSetting.PocketType == PocketType.Cash && tournamentSetting.TotalCost == decimal.Zero)
                    {
                        tournamentSetting.AllowCash = true;
                        tournamentSetting.AllowTournamentMoney = false;
                    }
                }
            }
        }

        /// <summary>
        /// Opens a nested create dialog with the series' current pocket and wallet; the saved
        /// setting comes back through OnSaveSetting. Live uses its own action logic, the other
        /// types come from GetSatelliteSettingActionLogic.
        /// </summary>
        private void CreateTournamentSetting(TourneyTypes tourneyType)
        {
            if (tourneyType == TourneyTypes.Live)
            {
                var satelliteLiveSettingActionLogic = new PokerSatelliteLiveTournamentSettingActionLogic(server);
                satelliteLiveSettingActionLogic.OnSaveSetting += OnCreateTournamentSetting;
                satelliteLiveSettingActionLogic.Create(tournamentSeries.GetPocketType(), tournamentSeries.GetWalletId());
            }
            else
            {
                PokerSatelliteTournamentSettingActionLogic tournamentSettingActionLogic = GetSatelliteSettingActionLogic(tourneyType);
                tournamentSettingActionLogic.OnSaveSetting += OnCreateTournamentSetting;
                tournamentSettingActionLogic.Create(tournamentSeries.GetPocketType(), tournamentSeries.GetWalletId());
            }
        }

        /// <summary>
        /// Only the saved setting is passed to the bean; the initial one is ignored.
        /// </summary>
        private void OnCreateTournamentSetting(BLBaseTournamentSetting initialTournamentSetting, BLBaseTournamentSetting tournamentSetting)
        {
            bean.OnAddTournamentSetting?.Invoke(tournamentSetting);
        }

        private void CreateSitNGoSetting()
        {
            CreateTournamentSetting(TourneyTypes.SitAndGo);
        }

        private void CreateRegularTournamentSetting()
        {
            CreateTournamentSetting(TourneyTypes.Regular);
        }

        private void CreateLiveTournamentSetting()
        {
            CreateTournamentSetting(TourneyTypes.Live);
        }

        /// <summary>
        /// Covers only SitAndGo and Regular; callers send Live elsewhere, and any other type throws
        /// TorsatraException.
        /// </summary>
        private PokerSatelliteTournamentSettingActionLogic GetSatelliteSettingActionLogic(TourneyTypes tourneyType)
        {
            if (tourneyType == TourneyTypes.SitAndGo)
            {
                return new PokerSatelliteSitNGoSettingActionLogic(payoutTableNavigationService, server);
            }

            if (tourneyType == TourneyTypes.Regular)
            {
                return new PokerSatelliteRegularTournamentSettingActionLogic(payoutTableNavigationService, server);
            }

            throw new TorsatraException(string.Format("Unsupported tourneyType: {0}", tourneyType));
        }

        /// <summary>
        /// Chooses the action logic by the setting's tourney type, as CreateTournamentSetting does.
        /// </summary>
        private void EditTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            if (tournamentSetting.TourneyType == TourneyTypes.Live)
            {
                var actionLogic = new PokerSatelliteLiveTournamentSettingActionLogic(server);
                CheckTournamentTypeAndEdit(actionLogic, tournamentSetting);
            }
            else
            {
                PokerSatelliteTournamentSettingActionLogic satelliteSettingActionLogic = GetSatelliteSettingActionLogic(tournamentSetting.TourneyType);
                CheckTournamentTypeAndEdit(satelliteSettingActionLogic, tournamentSetting);
            }
        }

        /// <summary>
        /// Dispatches on the runtime type, Live first. A setting is opened for editing when cloning
        /// or when the series reports it editable; otherwise it opens read-only with no save
        /// subscription, so nothing returns to the bean.
        /// </summary>
        private void CheckTournamentTypeAndEdit(object obj, BLBaseTournamentSetting tournamentSetting)
        {
            if (obj is PokerSatelliteLiveTournamentSettingActionLogic pokerSatelliteLiveTournamentSettingActionLogic)
            {
                if (bean.OperationType == OperationType.Clone ||
                    BLPokerTournamentSeries.IsTournamentSettingEditable(tournamentSetting))
                {
                    // += reads bean.OnEditTournamentSetting at this moment, so a callback assigned
                    // to the bean later is not the one called.
                    pokerSatelliteLiveTournamentSettingActionLogic.OnSaveSetting += bean.OnEditTournamentSetting;
                    pokerSatelliteLiveTournamentSettingActionLogic.Edit(tournamentSetting);
                }
                else
                {
                    pokerSatelliteLiveTournamentSettingActionLogic.View(tournamentSetting, null);
                }
            }
            else if (obj is PokerSatelliteTournamentSettingActionLogic pokerSatelliteTournamentSettingActionLogic)
            {
                if (bean.OperationType == OperationType.Clone ||
                    BLPokerTournamentSeries.IsTournamentSettingEditable(tournamentSetting))
                {
                    pokerSatelliteTournamentSettingActionLogic.OnSaveSetting += bean.OnEditTournamentSetting;
                    pokerSatelliteTournamentSettingActionLogic.Edit(tournamentSetting);
                }
                else
                {
                    pokerSatelliteTournamentSettingActionLogic.View(tournamentSetting);
                }
            }
            else
            {
                // Reached only if a type other than the two action logics is passed in.
                throw new TorsatraException("Unsupported tournament type: " + obj.GetType());
            }
        }

        /// <summary>
        /// Fetches the satellite series payout items and gives them to the view model; both the
        /// Create and Edit paths await this before raising OnLoad.
        /// </summary>
        private async System.Threading.Tasks.Task LoadPayoutTableItems()
        {
            LoadPayoutTableItemsCompleted(await tournamentPayoutTableItemsService.LoadTournamentSatelliteSeriesPayoutTableItems());
        }

        private void LoadPayoutTableItemsCompleted(IReadOnlyList<BLPayoutStructureItem> result)
        {
            bean.PayoutTablesViewModel.SetData(result);
        }

        /// <summary>
        /// Bean delegate for one table: when loaded and non-empty, the first object is cast to
        /// BLFixedPayoutTable and added to the series. The result carries the load flag and the
        /// table, which is null when nothing came back.
        /// </summary>
        private async System.Threading.Tasks.Task<CallResult<BLBasePayoutTable>> LoadPayoutTable(BLBaseGUID payoutTableId)
        {
            AsyncCallEventArgs eventArgs = await payoutTableRepository.GetPayoutTableById(payoutTableId);
            BLFixedPayoutTable payoutTable = null;
            if (eventArgs.IsLoaded && eventArgs.Objects.Count > 0)
            {
                payoutTable = eventArgs.Objects.Cast<BLFixedPayoutTable>().First();
                tournamentSeries.AddFixedPayoutTable(payoutTable);
            }

            return new CallResult<BLBasePayoutTable>(eventArgs.IsLoaded, payoutTable);
        }

        /// <summary>
        /// Batch form of LoadPayoutTable: all returned tables are added to the series, and nothing
        /// changes when the call is not loaded.
        /// </summary>
        private async System.Threading.Tasks.Task LoadPayoutTables(ICollection<BLBaseGUID> payoutTableIds)
        {
            AsyncCallEventArgs eventArgs = await payoutTableRepository.GetPayoutTableByIds(payoutTableIds);
            if (eventArgs.IsLoaded)
            {
                ICollection<BLFixedPayoutTable> payoutTables = eventArgs.Objects.Cast<BLFixedPayoutTable>().ToList();
                tournamentSeries.AddFixedPayoutTables(payoutTables);
            }
        }

        /// <summary>
        /// Sends the series with its EnableSeries flag, reports the load flag to OnSave, then
        /// handles logic errors; exceptions are reported through MessageHelper.
        /// </summary>
        private async void Save()
        {
            try
            {
                AsyncCallEventArgs eventArgs = await pokerSatelliteSeriesRepository.SetSatelliteSeries(tournamentSeries, tournamentSeries.EnableSeries);

                bean.OnSave?.Invoke(eventArgs.IsLoaded);

                HandleLogicErrors(eventArgs.LogicErrors);
            }
            catch (Exception exc)
            {
                MessageHelper.ProcessError(exc);
            }
        }

        /// <summary>
        /// SatelliteSeriesHandler receives the list every time, even when it is empty; the ante
        /// handler runs only when at least one logic error is present.
        /// </summary>
        private void HandleLogicErrors(IReadOnlyList<BLLogicError> logicErrors)
        {
            SatelliteSeriesHandler enableHandler = new SatelliteSeriesHandler();
            enableHandler.EnableCompleted(logicErrors);

            if (logicErrors.Any())
            {
                var errorHandler = new AnteMustBePositiveLogicErrorHandler(gamesFinder);
                errorHandler.HandleError(logicErrors);
            }
        }
    }
}
