/*
 * Drives a dialog that creates, clones, edits or views a poker windfall tournament setting by
 * coordinating five child view models: general, game, buy-in, prize and accessibility. Init must
 * run first, because it stores the bean that game lookup, data loading, caption building and error
 * formatting all read. Create and Open load data through the windfall service, push it to the
 * children in SetData, reset defaults and then, for an existing setting, apply its values in
 * SetSettings. Save builds one new setting object that every child writes into, sends it, and
 * turns server logic errors into messages. In create and clone modes, currency-change messages
 * reload the jackpot list for the new wallet.
 */
#nullable enable
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.General;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    /// <summary>
    /// IsLoading, IsReadOnly, Validate and the OnSave(bool) overload used below are inherited from
    /// AsyncSaveViewModel, and Load satisfies ILoadViewModel.
    /// </summary>
    internal class PokerWindfallSettingsViewModel : AsyncSaveViewModel, ILoadViewModel
    {
        private readonly IMessenger messenger;
        private readonly LocalizedTextComparer comparer;
        private readonly PokerWindfallService windfallService;

        /// <summary>
        /// Stays null until Init assigns it, so Init must precede every call that reads it:
        /// GetGameMetaType, SetData, Load, SetSettings and the error handlers.
        /// </summary>
        private PokerWindfallSettingsBean bean = null!;
        private string? caption;
        /// <summary>
        /// True for Create and Clone; SetSettings reads it to skip showing the loaded id, status
        /// name and caption suffix, so a clone looks like a new setting.
        /// </summary>
        private bool isCreateMode;
        private BLBaseGUID? settingId;
        private string? statusName;
        /// <summary>
        /// Save passes this and statusId into the new setting; SetSettings leaves both null unless
        /// the operation is Edit.
        /// </summary>
        private BLBaseGUID? windfallSettingId;
        private BLBaseGUID? statusId;
        private bool enableNow;

        /// <summary>
        /// Set by Create and Open; SetSettings reads it to decide whether id and status carry over
        /// into the saved setting.
        /// </summary>
        private OperationType operationType;

        public PokerWindfallSettingsViewModel(IMessenger messenger, PokerWindfallService windfallService,
            PokerPayoutTableNavigationService pokerPayoutTableNavigationService,
            IDictionary<TournamentType, PokerLevelsStructureNavigationService> pokerLevelStructureNavigationServices,
            JackpotNavigationService jackpotNavigationService, BountyJackpotService bountyJackpotService,
            WindfallJackpotActionLogic windfallJackpotActionLogic,
            AccessRuleNavigationService playerAccessRuleNavigationService,
            ServerFormatProvider serverFormatProvider, LocalizedTextComparer comparer)
        {
            this.messenger = messenger;
            this.windfallService = windfallService;
            this.comparer = comparer;

            // All children share the same messenger; the prize view model gets a
            // DealMakingAdditionalViewModel here because Load calls it directly.
            GeneralViewModel = new GeneralViewModel();
            GameViewModel = new GameViewModel(messenger, windfallService, pokerLevelStructureNavigationServices);
            BuyInViewModel = new BuyInViewModel(messenger, serverFormatProvider);
            AccessibilityViewModel = new AccessibilityViewModel(messenger, playerAccessRuleNavigationService);
            PrizeViewModel = new PrizeViewModel(messenger, pokerPayoutTableNavigationService, jackpotNavigationService,
                bountyJackpotService, windfallJackpotActionLogic)
            {
                DealMakingAdditionalViewModel = new DealMakingAdditionalViewModel()
            };
        }

        public GeneralViewModel GeneralViewModel { get; }
        public GameViewModel GameViewModel { get; }
        public BuyInViewModel BuyInViewModel { get; }
        public PrizeViewModel PrizeViewModel { get; }
        public AccessibilityViewModel AccessibilityViewModel { get; }

        public string? Caption
        {
            get => caption;
            private set => SetPropertyValue(ref caption, value);
        }

        public string? StatusName
        {
            get => statusName;
            private set => SetPropertyValue(ref statusName, value);
        }

        public BLBaseGUID? SettingId
        {
            get => settingId;
            set => SetPropertyValue(ref settingId, value);
        }

        public bool EnableNow
        {
            get => enableNow;
            set => SetPropertyValue(ref enableNow, value);
        }

        public bool IsCreateMode
        {
            get => isCreateMode;
            set => SetPropertyValue(ref isCreateMode, value);
        }

        /// <summary>
        /// GeneralViewModel is not reset here. Open calls this after SetData and before
        /// SetSettings, so loaded values overwrite the defaults rather than the reverse.
        /// </summary>
        private void SetDefault()
        {
            EnableNow = false;

            GameViewModel.SetDefault();
            AccessibilityViewModel.SetDefault();
            BuyInViewModel.SetDefault();
            PrizeViewModel.SetDefault();
        }

        /// <summary>
        /// Being async void, it catches and reports every exception itself, because none can reach
        /// the caller. The mode is set on the children before loading so they initialise for
        /// creation; if loading fails it returns without calling SetData, which leaves IsLoading
        /// unchanged.
        /// </summary>
        public async void Create()
        {
            try
            {
                Caption = "Create Poker Windfall";
                IsCreateMode = true;
                operationType = OperationType.Create;

                PrizeViewModel.OperationType = operationType;
                GameViewModel.InitGameParameters(operationType);

                CallResult<WindfallSettingData> data = await windfallService.LoadData();

                if (!data.IsLoaded)
                    return;

                // Only Create and Clone register this listener, so only new settings reload
                // jackpots when the currency changes; Edit and View keep the list loaded for the
                // stored wallet.
                RegisterCurrencyChangedMessage();
                SetData(data);
                SetDefault();
            }
            catch (System.Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        public async void Clone(BLBaseGUID windfallId)
        {
            try
            {
                // Set before Open runs so SetSettings skips the source id, status name and caption
                // suffix for the copy.
                IsCreateMode = true;
                CallResult<PokerWindfallSetting> windfallSetting = await windfallService.LoadPokerWindfallSettings(windfallId);

                if (!windfallSetting.IsLoaded)
                    return;

                // Value is dereferenced only after the IsLoaded check has passed.
                Open(windfallSetting.Value!, "Clone Poker Windfall", OperationType.Clone);
            }
            catch (System.Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        public async void Edit(BLBaseGUID windfallId)
        {
            try
            {
                // Loads the stored setting, then hands off to the overload that takes an already
                // loaded setting.
                CallResult<PokerWindfallSetting> windfallSetting = await windfallService.LoadPokerWindfallSettings(windfallId);

                if (!windfallSetting.IsLoaded)
                    return;

                Edit(windfallSetting.Value!);
            }
            catch (System.Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        public void Edit(PokerWindfallSetting windfallSetting)
        {
            Open(windfallSetting, "Edit Poker Windfall", OperationType.Edit);
        }

        public async void View(BLBaseGUID windfallId)
        {
            try
            {
                CallResult<PokerWindfallSetting> windfallSetting = await windfallService.LoadPokerWindfallSettings(windfallId);

                if (!windfallSetting.IsLoaded)
                    return;

                View(windfallSetting.Value!);
            }
            catch (System.Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        public void View(PokerWindfallSetting windfallSetting)
        {
            // Children are switched to read-only before Open fills them, so values never appear
            // editable.
            SetViewMode();
            Open(windfallSetting, "View Poker Windfall", OperationType.View);
        }

        /// <summary>
        /// The order matters: the tournament type comes from the game name through bean.Games, and
        /// it must be set on GameViewModel before InitGameParameters. View mode loads view-specific
        /// data that already carries jackpot names; the other modes load the generic data and fetch
        /// jackpots for the setting's wallet.
        /// </summary>
        private async void Open(PokerWindfallSetting windfallSetting, string caption, OperationType operationType)
        {
            try
            {
                Caption = caption;
                this.operationType = operationType;
                PrizeViewModel.OperationType = operationType;
                TournamentType gameMetaType = GetGameMetaType(windfallSetting.GameName);
                GameViewModel.TournamentType = gameMetaType;
                GameViewModel.InitGameParameters(operationType);

                CallResult<WindfallSettingData> windfallData;

                if (operationType == OperationType.View)
                {
                    // In view mode the jackpot names arrive with this result, so no separate
                    // LoadJackpots call is made.
                    windfallData = await windfallService.LoadViewData(gameMetaType, windfallSetting);

                    ListCallResult<BLEntityItem> jackpotNamesResult = windfallData.Value!.JackpotNames;
                    if (jackpotNamesResult.IsLoaded)
                    {
                        PrizeViewModel.SetData(jackpotNamesResult.Value!);
                    }
                }
                else
                {
                    windfallData = await windfallService.LoadData();

                    if (operationType == OperationType.Edit || operationType == OperationType.Clone)
                    {
                        await LoadJackpots(windfallSetting.WalletId);
                    }
                }

                // SetData, then SetDefault, then SetSettings, so the stored setting's values
                // overwrite the defaults in the end.
                SetData(windfallData);
                SetDefault();
                SetSettings(windfallSetting);
                // Only a clone listens for later currency changes, since its wallet may still be
                // switched before saving.
                if (operationType == OperationType.Clone)
                {
                    RegisterCurrencyChangedMessage();
                }
            }
            catch (System.Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        /// <summary>
        /// Looks up the game's meta type in the bean and maps it, for example Poker to
        /// TournamentType.Poker and ChinesePoker to TournamentType.Chinese. Any other meta type
        /// throws TorsatraException, which Open's handler reports.
        /// </summary>
        private TournamentType GetGameMetaType(string gameName)
        {
            GameMetaType gameMetaType = bean.Games[gameName].GameMetaType;

            switch (gameMetaType)
            {
                case GameMetaType.Poker:
                    return TournamentType.Poker;
                case GameMetaType.ChinesePoker:
                    return TournamentType.Chinese;
                default:
                    throw new TorsatraException($"Unsupported game meta type: {gameMetaType}");
            }
        }

        private void RegisterCurrencyChangedMessage()
        {
            // Registers this instance as the recipient, with OnCurrencyChangedMessage as the
            // handler.
            messenger.Register<CurrencyChangedMessage>(this, OnCurrencyChangedMessage);
        }

        /// <summary>
        /// An async void handler, so load errors are reported here instead of being lost.
        /// </summary>
        private async void OnCurrencyChangedMessage(CurrencyChangedMessage message)
        {
            try
            {
                PocketWallet pocketWallet = message.PocketWallet;

                await LoadJackpots(pocketWallet.Wallet);
            }
            catch (System.Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        /// <summary>
        /// If the jackpot call does not load, PrizeViewModel keeps whatever list it had before.
        /// </summary>
        private async Task LoadJackpots(BLBaseGUID walletId)
        {
            ListCallResult<BLEntityItem> jackpotNames = await windfallService.LoadJackpots(walletId);

            if (jackpotNames.IsLoaded)
            {
                PrizeViewModel.SetData(jackpotNames.Value!);
            }
        }

        private void SetData(CallResult<WindfallSettingData> windfallDataResult)
        {
            // Cleared first, so loading ends even when some sections below are skipped.
            IsLoading = false;

            WindfallSettingData windfallData = windfallDataResult.Value!;

            // Each section reaches its child only when that section loaded, and tags, bounty
            // jackpots and access rules also need their feature flag on in the bean.
            if (bean.TagsFeatureEnabled && windfallData.UsedTags.IsLoaded)
            {
                GeneralViewModel.TokenViewModel.SetTags(windfallData.UsedTags.Value!);
            }

            if (windfallData.PayoutTables.IsLoaded)
            {
                PrizeViewModel.PayoutTablesViewModel.SetData(windfallData.PayoutTables.Value!);
            }

            if (bean.BountyJackpotFeatureEnabled && windfallData.BountyJackpots.IsLoaded)
            {
                PrizeViewModel.BountyJackpotAdditionalViewModel.SetJackpots(windfallData.BountyJackpots.Value!);
            }

            // Level structures are keyed under Poker and points structures under Chinese. For
            // example, if only level structures loaded, GameViewModel gets {Poker: levels}; if
            // neither loaded, GameViewModel.SetData is not called at all.
            Dictionary<TournamentType, IReadOnlyList<PokerLevelsStructureDictionaryItem>> dictionary = new();

            bool isLevelsStructureLoaded = windfallData.LevelsStructures is not null && windfallData.LevelsStructures.IsLoaded;
            bool isPointsStructureLoaded = windfallData.PointsStructures is not null && windfallData.PointsStructures.IsLoaded;
            if (isLevelsStructureLoaded && isPointsStructureLoaded)
            {
                dictionary.Add(TournamentType.Poker, windfallData.LevelsStructures!.Value!);
                dictionary.Add(TournamentType.Chinese, windfallData.PointsStructures!.Value!);

                GameViewModel.SetData(dictionary);
            }
            else if (isLevelsStructureLoaded)
            {
                dictionary.Add(TournamentType.Poker, windfallData.LevelsStructures!.Value!);

                GameViewModel.SetData(dictionary);
            }
            else if (isPointsStructureLoaded)
            {
                dictionary.Add(TournamentType.Chinese, windfallData.PointsStructures!.Value!);

                GameViewModel.SetData(dictionary);
            }

            if (bean.AccessRulesFeatureEnabled && windfallData.AccessRules.IsLoaded)
            {
                AccessibilityViewModel.SetAccessRules(windfallData.AccessRules.Value!);
            }

            // Passed whether or not the comp points data loaded; unlike the sections above, it has
            // no IsLoaded check.
            BuyInViewModel.SetCompPointsSettings(windfallData.CompPointsSettings);
        }

        public void Load()
        {
            // Stays true until SetData clears it after the data call returns.
            IsLoading = true;

            PrizeViewModel.DealMakingAdditionalViewModel.Load();
            // Receives the bean, so Init must already have run.
            PrizeViewModel.BountyJackpotAdditionalViewModel.Load(bean);
        }

        private void SetSettings(PokerWindfallSetting windfallSetting)
        {
            // With Edit, the stored id and status are kept so Save updates the same record; with
            // Clone or View both become null.
            windfallSettingId = operationType == OperationType.Edit ? windfallSetting.Id : null;
            statusId = operationType == OperationType.Edit ? windfallSetting.Status : null;

            // Skipped in create mode, so the id, status name and caption suffix appear only when
            // editing or viewing.
            if (!IsCreateMode)
            {
                SettingId = windfallSetting.Id;
                StatusName = bean.TournamentStatuses[windfallSetting.Status];

                if (SettingId is not null)
                {
                    // Uses the first caption in LocalizedTextComparer order, giving a caption such
                    // as "Edit Poker Windfall '<name>' #<id>"; First throws if Captions is empty.
                    string text = windfallSetting
                        .Captions
                        .OrderBy(caption => caption, comparer)
                        .First()
                        .Text!;

                    Caption += $" '{text}' #{SettingId}";
                }
            }

            GeneralViewModel.SetSettings(windfallSetting);
            BuyInViewModel.SetSettings(windfallSetting, operationType);
            GameViewModel.SetSettings(windfallSetting, operationType);
            AccessibilityViewModel.SetSettings(windfallSetting);
            PrizeViewModel.SetSettings(windfallSetting);
        }

        private void SetViewMode()
        {
            // Inherited flag for this dialog; each child then applies its own read-only state.
            IsReadOnly = true;

            GameViewModel.SetViewMode();
            GeneralViewModel.SetViewMode();
            AccessibilityViewModel.SetViewMode();
            BuyInViewModel.SetViewMode();
            PrizeViewModel.SetViewMode();
        }

        public void Init(PokerWindfallSettingsBean bean)
        {
            // Every child receives the same bean, and IsLoading stays true until SetData runs.
            this.bean = bean;
            IsLoading = true;

            GeneralViewModel.Init(bean);
            GameViewModel.Init(bean);
            AccessibilityViewModel.Init(bean);
            BuyInViewModel.Init(bean);
            PrizeViewModel.Init(bean);
        }

        protected override async Task Save()
        {
            // Each localized text becomes a setting name built from its language code, name and
            // description. The id and status are null unless editing, deal-making settings start
            // empty, and the tourney type is fixed to windfall.
            PokerWindfallSetting pokerWindfallSetting =
                new PokerWindfallSetting(GeneralViewModel.LocalizedTextViewModels.
                    Select(localizedTextViewModel => new TournamentSettingName(localizedTextViewModel.LanguageCode,
                        localizedTextViewModel.Name!) { Description = localizedTextViewModel.Text }).ToList(),
                    statusId, windfallSettingId)
                { EnableNow = EnableNow, DealMakingSettings = new BLDealMakingSettings(), TourneyType = global::Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes.Windfall };

            // Every child writes its own part into the same setting object before it is sent.
            GeneralViewModel.Save(pokerWindfallSetting);
            GameViewModel.Save(pokerWindfallSetting);
            AccessibilityViewModel.Save(pokerWindfallSetting);
            BuyInViewModel.Save(pokerWindfallSetting);
            PrizeViewModel.Save(pokerWindfallSetting);

            OnSave(await windfallService.Save(pokerWindfallSetting));
        }

        private void OnSave(AsyncCallEventArgs eventArgs)
        {
            // Reports the outcome through the inherited OnSave(bool) before the logic errors are
            // examined.
            OnSave(eventArgs.IsLoaded);

            SetPokerWindfallSettingsCompleted(eventArgs);
        }

        private void SetPokerWindfallSettingsCompleted(AsyncCallEventArgs eventArgs)
        {
            IReadOnlyList<BLLogicError>? logicErrors = eventArgs.LogicErrors;

            if (logicErrors.Any())
            {
                // The service pulls out any ante level-structure message and hands it to the game
                // parameters view model; Validate runs afterwards so validation can reflect it.
                string? levelStructureServerError = windfallService.AnteMustBePositiveLogicHandleError(logicErrors);
                GameViewModel.GameParametersViewModel.OnLevelStructureServerError(levelStructureServerError);

                Validate();

                // Each handler looks for one error code; SingleOrDefault throws if the same code
                // appears more than once.
                HandlePayoutTableMinPrizePoolError(logicErrors);
                HandlePayoutTablePrizePoolSeatsError(logicErrors);
                HandlePrizePlacesSeatsError(logicErrors);
                HandleUnActiveJackpotError(logicErrors);
            }
        }

        private void HandlePayoutTableMinPrizePoolError(IReadOnlyList<BLLogicError> logicErrors)
        {
            BLLogicError? payoutTablesError = logicErrors.SingleOrDefault(error => error.Code == "WINDFALL_PAYOUT_TABLE_MIN_PRIZE_POOL_ERROR");

            if (payoutTablesError is null)
                return;

            // Both server amounts are turned into Money through the bean's wallet pockets and
            // formatted with minPrize first and totalCost second, to fill the resource's
            // placeholders in that order.
            Money totalCost = TLConverter.GetMoney(payoutTablesError.GetParameter<TPocketMoney>("totalCost"), bean.WalletPockets, false);
            Money minPrize = TLConverter.GetMoney(payoutTablesError.GetParameter<TPocketMoney>("minPrizeFee"), bean.WalletPockets, false);

            // The hyperlink action opens the windfall creation documentation page under the bean's
            // web doc base URL.
            MessageHelper.ShowErrorMessageWithHyperlink(
                string.Format(bean.FormatProvider, Resources.BUY_IN_PRIZE_MUST, minPrize, totalCost),
                () => WebDocPages.DOCS_URL_CREATE_WINDFALL.Open(bean.WebDocPageUrl));
        }

        private static void HandlePayoutTablePrizePoolSeatsError(IReadOnlyList<BLLogicError> logicErrors)
        {
            BLLogicError? payoutTableError = logicErrors.SingleOrDefault(error => error.Code == "WINDFALL_PAYOUT_TABLE_PRIZE_POOL_SEATS_ERROR");

            if (payoutTableError is null)
                return;

            // The seats value fills the format placeholder of the server's localized message.
            long seats = payoutTableError.GetParameter<long>("seats");

            MessageHelper.ShowErrorMessage(
                string.Format(ServerLogicErrors.GetMessage(payoutTableError.Code), seats));
        }

        private static void HandlePrizePlacesSeatsError(IReadOnlyList<BLLogicError> logicErrors)
        {
            BLLogicError? payoutTableError = logicErrors.SingleOrDefault(error => error.Code == "WINDFALL_PRIZE_PLACES_SEATS_ERROR");

            // This error needs no parameters, so the localized message is shown as is.
            if (payoutTableError is not null)
                MessageHelper.ShowErrorMessage(ServerLogicErrors.GetMessage(payoutTableError.Code));
        }

        private void HandleUnActiveJackpotError(IReadOnlyList<BLLogicError> logicErrors)
        {
            BLLogicError? tournamentJackpotDisabledError = logicErrors.SingleOrDefault(error => error.Code == "TOURNAMENT_JACKPOT_IS_DISABLED");

            if (tournamentJackpotDisabledError is null)
                return;

            // Names the jackpot currently selected in the prize view; the null-forgiving operator
            // assumes a jackpot was selected when this error comes back.
            string? jackpot = PrizeViewModel.JackpotAdditionalViewModel.JackpotSingleSelectionViewModel.SelectedItem!.Value;
            MessageHelper.ShowErrorMessage(
                $"Windfall setting '{Caption}' cannot be enabled, because linked jackpot '{jackpot}' is inactive");
        }
    }
}
