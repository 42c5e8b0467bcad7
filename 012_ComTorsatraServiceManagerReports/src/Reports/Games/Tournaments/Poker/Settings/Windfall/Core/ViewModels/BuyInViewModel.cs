/*
 * Backs the buy-in section of a poker windfall tournament settings editor: the currency, buy-in
 * and fee amounts, chips, the entries limit and the allowed buy-in types. Init must come first
 * because it stores the settings bean that supplies feature flags, wallets and pocket-wallet
 * categories; SetSettings or SetDefault then fills the fields, and Save writes them back to a
 * PokerWindfallSetting. Picking a currency in the nested selector runs OnSelectedPocketWallet,
 * which refreshes the money format, captions, option visibility and ticket-return options, then
 * broadcasts the new currency. Messenger messages about jackpot options show or hide the matching
 * fee fields and zero them when hidden.
 */
using DevExpress.Mvvm;
using NodaTime;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    /// <summary>
    /// Every field is exposed through SetPropertyValue so the view is notified of changes, and
    /// ValidateProperty adds per-property errors and warnings.
    /// </summary>
    internal class BuyInViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// Used in both directions: it receives the jackpot and bounty jackpot checkbox messages
        /// and sends CurrencyChangedMessage when the currency changes.
        /// </summary>
        private readonly IMessenger messenger;
        /// <summary>
        /// Resolves the money format for the selected pocket and wallet pair in SetCurrencyFormat.
        /// </summary>
        private readonly ServerFormatProvider provider;
        private bool allowCash;
        private string allowCashText;
        private bool allowCashVisible;
        private bool allowCompPoints;
        private string compPointsShortName;
        private bool allowCompPointsEnabled;
        private bool allowCompPointsVisible;
        private bool allowTickets;
        private TicketUnregPolicy ticketUnregPolicy;
        private bool allowTicketsVisible;
        private bool allowTournamentMoney;
        private bool allowTournamentMoneyEnabled;
        private string allowTournamentMoneyText;
        private bool allowTournamentMoneyVisible;
        /// <summary>
        /// Assigned only in Init; most methods and the PocketWalletCategories property dereference
        /// it, so calling them before Init fails with a NullReferenceException.
        /// </summary>
        private PokerWindfallSettingsBean bean;
        private decimal buyIn;
        private decimal chipsPerPlayer;
        private string currencyCode;
        private bool disableUnregistrationTickets;
        private decimal fee;
        private bool isEditable;
        private decimal jackpotFee;
        /// <summary>
        /// Filled with the values 1 to 20 by SetMaxGamesPerPlayer during Init.
        /// </summary>
        private ObservableCollection<int> maxEntriesPerPlayer;
        private IMoneyFormat moneyFormat;
        private bool returnTicketAsTicket;
        private bool returnTicketsAsTmVisible;
        private int selectedMaxEntriesPerPlayer;
        private decimal totalCost;
        private bool jackpotFeeVisibility;
        /// <summary>
        /// Not bound to the view; set by SetCompPointsSettings and read only by ValidateProperty to
        /// decide whether enabling comp points raises a warning.
        /// </summary>
        private bool compPointsEnabled;
        private decimal bountyJackpotFee;
        private bool bountyJackpotFeeVisible;

        /// <summary>
        /// Wires the four buy-in type commands and the total-cost command, subscribes to currency
        /// selection, and registers for both jackpot messages. The unregistration policy list
        /// offers three choices, each built with the same two true flags.
        /// </summary>
        public BuyInViewModel(IMessenger messenger, ServerFormatProvider provider)
        {
            this.messenger = messenger;
            this.provider = provider;
            ClickAllowCashCommand = new DelegateCommand(OnClickAllowCash);
            ClickAllowTournamentMoneyCommand = new DelegateCommand(OnClickAllowTournamentMoney);
            ClickAllowCompPointsCommand = new DelegateCommand(OnClickAllowCompPoints);
            ClickAllowTicketsCommand = new DelegateCommand(OnClickAllowTickets);
            BuyInChangedCommand = new DelegateCommand(OnBuyInChanged);
            CurrencySingleSelectViewModel = new CurrencySingleSelectViewModel();
            CurrencySingleSelectViewModel.SelectedItemChanged += OnSelectedPocketWallet;
            messenger.Register<JackpotOptionCheckedMessage>(this, OnJackpotOptionChecked);
            messenger.Register<BountyJackpotCheckedMessage>(this, OnBountyJackpotChecked);
            TicketUnregPolicyList = new List<ItemViewModel<TicketUnregPolicy>>
            {
                new ItemViewModel<TicketUnregPolicy>(TicketUnregPolicy.Denied, "denied", true, true),
                new ItemViewModel<TicketUnregPolicy>(TicketUnregPolicy.ReturnTicket, "return ticket", true, true),
                new ItemViewModel<TicketUnregPolicy>(TicketUnregPolicy.ReturnTm, "return TM", true, true)
            };
        }

        /// <summary>
        /// Hiding the jackpot fee also zeroes it, so a hidden value is not added by the next
        /// OnBuyInChanged total.
        /// </summary>
        private void OnJackpotOptionChecked(JackpotOptionCheckedMessage message)
        {
            JackpotFeeVisibility = message.OptionChecked;
            if (!JackpotFeeVisibility)
            {
                JackpotFee = 0;
            }
        }

        /// <summary>
        /// Save writes BountyJackpotFee without checking visibility, so zeroing it here is what
        /// keeps a hidden bounty fee out of the saved setting.
        /// </summary>
        private void OnBountyJackpotChecked(BountyJackpotCheckedMessage message)
        {
            BountyJackpotFeeVisible = message.OptionChecked;
            if (!BountyJackpotFeeVisible)
            {
                BountyJackpotFee = 0;
            }
        }

        public ICommand ClickAllowCashCommand { get; }

        public ICommand ClickAllowTournamentMoneyCommand { get; }

        public ICommand ClickAllowCompPointsCommand { get; }

        public ICommand ClickAllowTicketsCommand { get; }

        /// <summary>
        /// Runs OnBuyInChanged; the amount setters do not recompute TotalCost themselves, so the
        /// total only changes when this command executes.
        /// </summary>
        public ICommand BuyInChangedCommand { get; set; }

        public IMoneyFormat MoneyFormat
        {
            get => moneyFormat;
            private set => SetPropertyValue(ref moneyFormat, value);
        }

        /// <summary>
        /// Read by SetCurrencyFormat; it is whatever key the currency selector currently holds.
        /// </summary>
        private PocketWallet SelectedPocketWallet => CurrencySingleSelectViewModel.SelectedKey;

        public CurrencySingleSelectViewModel CurrencySingleSelectViewModel { get; }

        public bool ReturnTicketsAsTmVisible
        {
            get => returnTicketsAsTmVisible;
            set => SetPropertyValue(ref returnTicketsAsTmVisible, value);
        }

        public bool ReturnTicketAsTicket
        {
            get => returnTicketAsTicket;
            set => SetPropertyValue(ref returnTicketAsTicket, value);
        }

        public bool AllowTicketsVisible
        {
            get => allowTicketsVisible;
            set => SetPropertyValue(ref allowTicketsVisible, value);
        }

        public decimal JackpotFee
        {
            get => jackpotFee;
            set => SetPropertyValue(ref jackpotFee, value);
        }

        public decimal ChipsPerPlayer
        {
            get => chipsPerPlayer;
            set => SetPropertyValue(ref chipsPerPlayer, value);
        }

        public ObservableCollection<int> MaxEntriesPerPlayer
        {
            get => maxEntriesPerPlayer;
            set => SetPropertyValue(ref maxEntriesPerPlayer, value);
        }

        [Required(ErrorMessageResourceType = typeof(Resources), ErrorMessageResourceName = "VALUE_CANT_BE_EMPTY")]
        public int SelectedMaxEntriesPerPlayer
        {
            get => selectedMaxEntriesPerPlayer;
            set => SetPropertyValue(ref selectedMaxEntriesPerPlayer, value);
        }

        public bool DisableUnregistrationTickets
        {
            get => disableUnregistrationTickets;
            set => SetPropertyValue(ref disableUnregistrationTickets, value);
        }

        public bool AllowCompPointsEnabled
        {
            get => allowCompPointsEnabled;
            set => SetPropertyValue(ref allowCompPointsEnabled, value);
        }

        public bool AllowCompPointsVisible
        {
            get => allowCompPointsVisible;
            set => SetPropertyValue(ref allowCompPointsVisible, value);
        }

        public bool AllowTournamentMoneyVisible
        {
            get => allowTournamentMoneyVisible;
            set => SetPropertyValue(ref allowTournamentMoneyVisible, value);
        }

        public bool IsEditable
        {
            get => isEditable;
            set => SetPropertyValue(ref isEditable, value);
        }

        /// <summary>
        /// Used as the key into bean.Wallets by ShowBuyIns and SetMoneyDimensions, and by
        /// SetMoneyDimensions to look up the Cash pocket caption.
        /// </summary>
        private BLBaseGUID Wallet => CurrencySingleSelectViewModel.Wallet;

        public bool AllowCashVisible
        {
            get => allowCashVisible;
            set => SetPropertyValue(ref allowCashVisible, value);
        }

        public bool AllowCash
        {
            get => allowCash;
            set => SetPropertyValue(ref allowCash, value);
        }

        /// <summary>
        /// True only when all four buy-in types are off; the click handlers use it to turn the
        /// clicked type back on.
        /// </summary>
        private bool NoOneBuyInTypeChecked => !AllowCash && !AllowTournamentMoney && !AllowCompPoints && !AllowTickets;

        public bool AllowCompPoints
        {
            get => allowCompPoints;
            set => SetPropertyValue(ref allowCompPoints, value);
        }

        public string CompPointsShortName
        {
            get => compPointsShortName;
            set => SetPropertyValue(ref compPointsShortName, value);
        }

        public bool AllowTickets
        {
            get => allowTickets;
            set => SetPropertyValue(ref allowTickets, value);
        }

        public ICollection<ItemViewModel<TicketUnregPolicy>> TicketUnregPolicyList { get; }

        public TicketUnregPolicy TicketUnregPolicy
        {
            get => ticketUnregPolicy;
            set => SetPropertyValue(ref ticketUnregPolicy, value);
        }

        public bool AllowTournamentMoney
        {
            get => allowTournamentMoney;
            set => SetPropertyValue(ref allowTournamentMoney, value);
        }

        public decimal BuyIn
        {
            get => buyIn;
            set => SetPropertyValue(ref buyIn, value);
        }

        public decimal Fee
        {
            get => fee;
            set => SetPropertyValue(ref fee, value);
        }

        public decimal TotalCost
        {
            get => totalCost;
            set => SetPropertyValue(ref totalCost, value);
        }

        public bool AllowTournamentMoneyEnabled
        {
            get => allowTournamentMoneyEnabled;
            set => SetPropertyValue(ref allowTournamentMoneyEnabled, value);
        }

        public string CurrencyCode
        {
            get => currencyCode;
            set => SetPropertyValue(ref currencyCode, value);
        }

        public string AllowCashText
        {
            get => allowCashText;
            set => SetPropertyValue(ref allowCashText, value);
        }

        /// <summary>
        /// Shortcut to the bean's categories, used to turn a pocket type and wallet into a
        /// PocketWallet key.
        /// </summary>
        private PocketWalletCategories PocketWalletCategories => bean.PocketWalletCategories;

        public string AllowTournamentMoneyText
        {
            get => allowTournamentMoneyText;
            set => SetPropertyValue(ref allowTournamentMoneyText, value);
        }

        public bool JackpotFeeVisibility
        {
            get => jackpotFeeVisibility;
            set => SetPropertyValue(ref jackpotFeeVisibility, value);
        }

        public decimal BountyJackpotFee
        {
            get => bountyJackpotFee;
            set => SetPropertyValue(ref bountyJackpotFee, value);
        }

        public bool BountyJackpotFeeVisible
        {
            get => bountyJackpotFeeVisible;
            set => SetPropertyValue(ref bountyJackpotFeeVisible, value);
        }

        /// <summary>
        /// Each check applies only to its own property name. For example, validating BuyIn at 0
        /// yields an error, and validating AllowCompPoints while it is true but compPointsEnabled
        /// is false yields a warning instead of an error.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(BuyIn) && BuyIn == 0)
            {
                yield return new ValidationError("Buy-in prize can't be empty");
            }

            if (propertyName == nameof(ChipsPerPlayer) && ChipsPerPlayer == 0)
            {
                yield return new ValidationError(Resources.CHIPS_PER_PLAYER_CANT_BE_NULL);
            }

            if (propertyName == nameof(AllowCompPoints) && AllowCompPoints)
            {
                if (!compPointsEnabled)
                {
                    yield return new ValidationError(ErrorType.Warning, Resources.COMP_POINTS_ARE_DISABLED_ON_SERVER, true);
                }
            }
        }

        /// <summary>
        /// Uses both the pocket and the wallet of the current selection, so it expects the selector
        /// to hold a key.
        /// </summary>
        private void SetCurrencyFormat()
        {
            MoneyFormat = provider.GetWalletFormat(SelectedPocketWallet.Pocket, SelectedPocketWallet.Wallet);
        }

        /// <summary>
        /// The money format is set first so the CurrencyChangedMessage sent at the end carries the
        /// new format. The wallet attribute is looked up from the handler's argument, while
        /// SetMoneyDimensions and ShowBuyIns read the wallet through the selector's Wallet
        /// property.
        /// </summary>
        private void OnSelectedPocketWallet(PocketWallet pocketWallet)
        {
            BLBaseGUID selectedWallet = pocketWallet.Wallet;
            CurrencyCode = pocketWallet.Caption;
            SetCurrencyFormat();
            SetMoneyDimensions();
            ShowBuyIns();
            WalletAttribute walletAttribute = bean.Wallets[selectedWallet].WalletAttribute;
            ShowTicketRegistration(walletAttribute);
            messenger.Send(new CurrencyChangedMessage(pocketWallet, MoneyFormat));
        }

        /// <summary>
        /// An External wallet shows the return-as-TM choice and leaves ReturnTicketAsTicket as it
        /// was. An Internal wallet hides that choice and forces ticket return. A wallet with
        /// neither flag forces ticket return but leaves the visibility unchanged. External is
        /// tested first, so a wallet with both flags is treated as External.
        /// </summary>
        private void ShowTicketRegistration(WalletAttribute walletAttribute)
        {
            if (walletAttribute.HasFlag(WalletAttribute.External))
            {
                ReturnTicketsAsTmVisible = true;
            }
            else if (walletAttribute.HasFlag(WalletAttribute.Internal))
            {
                ReturnTicketsAsTmVisible = false;
                ReturnTicketAsTicket = true;
            }
            else
            {
                ReturnTicketAsTicket = true;
            }
        }

        private void ShowAllowTickets(bool visible)
        {
            // The option is shown only when the server tickets feature is on and the caller passes
            // true; non-short-circuit & gives the same result as && for these bool operands.
            AllowTicketsVisible = bean.TicketsFeatureEnabled & visible;
        }

        /// <summary>
        /// Stores the bean, copies the feature flags into the enabled properties and shows the
        /// optional buy-in types before loading the currency list into the selector and building
        /// the entries list. SetSettings, SetDefault, Save and SetCompPointsSettings all read the
        /// bean and need this call first.
        /// </summary>
        public void Init(PokerWindfallSettingsBean bean)
        {
            this.bean = bean;
            AllowTournamentMoneyEnabled = bean.TournamentMoneyFeatureEnabled;
            AllowCompPointsEnabled = bean.CompPointsFeatureEnabled;
            CompPointsShortName = bean.CompPointsShortName;
            ShowAllowTournamentMoney(true);
            ShowAllowCompPoints(true);
            ShowAllowTickets(true);
            CurrencySingleSelectViewModel.SetPocketWallets(bean.PocketWalletCategories);
            SetMaxGamesPerPlayer();
        }

        private void SetMaxGamesPerPlayer()
        {
            // Range(1, 20) yields 20 values, 1 through 20 inclusive.
            var range = Enumerable.Range(1, 20);
            MaxEntriesPerPlayer = new ObservableCollection<int>(range);
        }

        /// <summary>
        /// IsEditable is true only for OperationType.Edit. The stored pocket type and wallet are
        /// turned into a selector key before the amounts are copied. Tournament money and comp
        /// points load as checked only when their server feature is on, so a stored true with the
        /// feature off shows as unchecked. The ticket policy is copied only when tickets are
        /// allowed; otherwise TicketUnregPolicy keeps its previous value.
        /// </summary>
        public void SetSettings(PokerWindfallSetting windfallSetting, OperationType operationType)
        {
            IsEditable = operationType == OperationType.Edit;
            BLBaseGUID walletId = windfallSetting.WalletId;
            PocketType? pocketType = windfallSetting.PocketType;
            PocketWallet pocketWallet = PocketWalletCategories.Get(pocketType, walletId);
            CurrencySingleSelectViewModel.SelectedKey = pocketWallet;
            BuyIn = windfallSetting.BuyIn;
            Fee = windfallSetting.Fee;
            JackpotFee = windfallSetting.JackpotFee;
            BountyJackpotFee = windfallSetting.BountyJackpotFee;
            ChipsPerPlayer = windfallSetting.ChipsPerPlayer;
            SelectedMaxEntriesPerPlayer = windfallSetting.MaxEntriesPerPlayer;
            AllowCash = windfallSetting.AllowCash;
            AllowTournamentMoney = bean.TournamentMoneyFeatureEnabled && windfallSetting.AllowTournamentMoney;
            AllowCompPoints = bean.CompPointsFeatureEnabled && windfallSetting.AllowCompPoints;
            if (bean.TicketsFeatureEnabled && windfallSetting.AllowTournamentTickets)
            {
                AllowTickets = true;
                TicketUnregPolicy = windfallSetting.TicketsSettings.UnregPolicy;
            }
            else
            {
                AllowTickets = false;
            }
        }

        /// <summary>
        /// The jackpot fee is saved as 0 whenever its field is hidden, whatever the field holds.
        /// The feature flags are applied again, so a disabled feature is never saved as allowed.
        /// </summary>
        public void Save(PokerWindfallSetting windfallSetting)
        {
            windfallSetting.WalletId = CurrencySingleSelectViewModel.Wallet;
            windfallSetting.PocketType = CurrencySingleSelectViewModel.Pocket;
            windfallSetting.BuyIn = BuyIn;
            windfallSetting.Fee = Fee;
            windfallSetting.JackpotFee = JackpotFeeVisibility ? JackpotFee : 0;
            windfallSetting.BountyJackpotFee = BountyJackpotFee;
            windfallSetting.ChipsPerPlayer = ChipsPerPlayer;
            windfallSetting.MaxEntriesPerPlayer = SelectedMaxEntriesPerPlayer;
            windfallSetting.AllowCash = AllowCash;
            windfallSetting.AllowTournamentMoney = bean.TournamentMoneyFeatureEnabled && AllowTournamentMoney;
            windfallSetting.AllowCompPoints = bean.CompPointsFeatureEnabled && AllowCompPoints;
            if (bean.TicketsFeatureEnabled && AllowTickets)
            {
                windfallSetting.AllowTournamentTickets = true;
                // Tickets settings are rebuilt on every save with the Windfall tourney type, false
                // for the second argument, auto usage DoNotUse and the chosen unregistration
                // policy; when tickets are off, the existing TicketsSettings is left untouched.
                windfallSetting.TicketsSettings = new TicketsSettings(ServerConstants.TourneyTypes.Windfall,
                    false, TicketAutoUsagePolicy.DoNotUse, TicketUnregPolicy);
            }
            else
            {
                windfallSetting.AllowTournamentTickets = false;
            }
        }

        /// <summary>
        /// Starts from the bean's selected pocket and wallet, and tournament money starts checked
        /// only when that pocket type is Tm. Buy-in starts at 0.01, so the zero-value check in
        /// ValidateProperty does not fire. Fee and BountyJackpotFee are not reset here.
        /// </summary>
        public void SetDefault()
        {
            var pocketType = bean.SelectedPocketType;
            var selectedWallet = bean.SelectedWalletId;
            PocketWallet category = PocketWalletCategories.Get(pocketType, selectedWallet);
            CurrencySingleSelectViewModel.SelectedKey = category;
            AllowTournamentMoney = pocketType.Equals(PocketType.Tm);
            AllowCash = true;
            AllowTickets = false;
            TicketUnregPolicy = TicketUnregPolicy.ReturnTicket;
            DisableUnregistrationTickets = false;
            ReturnTicketAsTicket = true;
            ChipsPerPlayer = 500;
            SelectedMaxEntriesPerPlayer = 4;
            JackpotFeeVisibility = false;
            BuyIn = 0.01M;
            JackpotFee = 0;
        }

        /// <summary>
        /// The comp points warning is suppressed only when both the server feature and these comp
        /// points settings are enabled.
        /// </summary>
        public void SetCompPointsSettings(BLCompPointsSettings compPointsSettings)
        {
            compPointsEnabled = bean.CompPointsFeatureEnabled && compPointsSettings.CompPointsEnabled;
        }

        private void ShowAllowCompPoints(bool visible)
        {
            AllowCompPointsVisible = bean.CompPointsFeatureEnabled & visible;
        }

        private void ShowAllowTournamentMoney(bool visible)
        {
            AllowTournamentMoneyVisible = bean.TournamentMoneyFeatureEnabled & visible;
        }

        /// <summary>
        /// General wallets show all four buy-in types. Any other wallet hides them all and unchecks
        /// tickets, tournament money and comp points; AllowCash itself is left unchanged, only its
        /// visibility is hidden.
        /// </summary>
        private void ShowBuyIns()
        {
            BLWalletType walletType = bean.Wallets[Wallet];
            if (WalletAttributes.General.Contains(walletType.WalletAttribute))
            {
                AllowCashVisible = true;
                ShowAllowTickets(true);
                ShowAllowTournamentMoney(true);
                ShowAllowCompPoints(true);
            }
            else
            {
                AllowCashVisible = false;
                ShowAllowTickets(false);
                AllowTickets = false;
                ShowAllowTournamentMoney(false);
                ShowAllowCompPoints(false);
                AllowTournamentMoney = false;
                AllowCompPoints = false;
            }
        }

        /// <summary>
        /// Adds all four amounts; for example 10 + 1 + 0.5 + 0.25 gives a TotalCost of 11.75.
        /// </summary>
        private void OnBuyInChanged()
        {
            TotalCost = BuyIn + Fee + JackpotFee + BountyJackpotFee;
        }

        /// <summary>
        /// When all four buy-in types are off at the moment this runs, cash is turned back on, so
        /// the clicked type stays selected rather than leaving none.
        /// </summary>
        private void OnClickAllowCash()
        {
            if (NoOneBuyInTypeChecked)
            {
                AllowCash = true;
            }
        }

        /// <summary>
        /// Same rule as OnClickAllowCash: tournament money is turned back on when no buy-in type
        /// remains checked.
        /// </summary>
        private void OnClickAllowTournamentMoney()
        {
            if (NoOneBuyInTypeChecked)
            {
                AllowTournamentMoney = true;
            }
        }

        /// <summary>
        /// Same rule as OnClickAllowCash: tickets are turned back on when no buy-in type remains
        /// checked.
        /// </summary>
        private void OnClickAllowTickets()
        {
            if (NoOneBuyInTypeChecked)
            {
                AllowTickets = true;
            }
        }

        /// <summary>
        /// Same rule as OnClickAllowCash: comp points are turned back on when no buy-in type
        /// remains checked.
        /// </summary>
        private void OnClickAllowCompPoints()
        {
            if (NoOneBuyInTypeChecked)
            {
                AllowCompPoints = true;
            }
        }

        /// <summary>
        /// Captions come from the Cash pocket of the current wallet. An External wallet gets "
        /// Cash" appended to the cash caption. The TM caption is set only for General wallets and
        /// otherwise keeps its earlier text.
        /// </summary>
        private void SetMoneyDimensions()
        {
            BLWalletType walletType = bean.Wallets[Wallet];
            string dimension = PocketWalletCategories.Get(PocketType.Cash, Wallet).Caption;
            AllowCashText = walletType.WalletAttribute.HasFlag(WalletAttribute.External) ? $"{dimension} Cash" : dimension;
            if (WalletAttributes.General.Contains(walletType.WalletAttribute))
            {
                AllowTournamentMoneyText = $"{dimension} TM";
            }
        }

        /// <summary>
        /// The chained assignment makes both this view model and the currency selector read-only.
        /// </summary>
        public void SetViewMode()
        {
            IsReadOnly = CurrencySingleSelectViewModel.IsReadOnly = true;
        }
    }
}
