/*
 * Edits the buy-in part of a tournament's settings: the buy-in, fee, knockout bounty, bounty
 * jackpot fee and chips per player, plus which payment kinds (cash, tournament money, comp points,
 * tickets) a player may use. Load sets visibility and enabled flags from the bean's feature flags,
 * SetDefault or Init then fill the values, and Save writes them back to the inherited
 * tournamentSetting. A change of wallet in the currency selector updates the money format,
 * captions and payment-kind visibility. BuyInChangedCommand recomputes the total cost and freeroll
 * state. Other sections report knockout, bounty jackpot and guaranteed-prize toggles through the
 * messenger, and this model broadcasts wallet, buy-in/fee and chip changes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Tickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Addon;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Bounty;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.GuaranteedPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Knockout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistration;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.LateRegistrationProtection;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.MoveBuyIn;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Rebuys;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using AddonViewModel = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Addon.AddonViewModel;
using ReEntryViewModel = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries.ReEntryViewModel;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn
{
    /// <summary>
    /// Most property setters go through SetPropertyValue, so the view is notified. The Allow* flags
    /// are kept in step with the wallet, the feature flags and the freeroll state by the private
    /// helpers below.
    /// </summary>
    internal class BuyInViewModel : BaseTournamentSettingViewModel
    {
        public BuyInViewModel(IMessenger messenger, ServerFormatProvider provider)
        {
            this.messenger = messenger;

            this.provider = provider;

            CurrencySingleSelectViewModel = new CurrencySingleSelectViewModel();

            // Every wallet change in the selector runs OnSelectedPocketWallet. That handler
            // refreshes the currency format, captions and which payment kinds are shown.
            CurrencySingleSelectViewModel.SelectedItemChanged += OnSelectedPocketWallet;

            BuyInChangedCommand = new DelegateCommand(OnBuyInChanged);

            ChipsPerPlayerChangedCommand = new DelegateCommand(OnChipsPerPlayerChanged);

            ClickAllowCashCommand = new DelegateCommand(OnClickAllowCash);

            ClickAllowTournamentMoneyCommand = new DelegateCommand(OnClickAllowTournamentMoney);
            // These messages come from the guaranteed-prize, knockout and bounty-jackpot options.
            // They only switch visibility and validation here and never change the tournament
            // setting directly.
            messenger.Register<GuaranteedPrizeCheckedMessage>(this, OnGuaranteedPrizeChangedMessage);

            messenger.Register<SingleKnockoutCheckedMessage>(this, OnSingleKnockoutCheckedMessage);
            messenger.Register<MultipleKnockoutCheckedMessage>(this, OnMultipleKnockoutCheckedMessage);

            messenger.Register<BountyJackpotCheckedMessage>(this, OnBountyJackpotCheckedMessage);

            ClickAllowCompPointsCommand = new DelegateCommand(OnClickAllowCompPoints);

            ClickAllowTicketsCommand = new DelegateCommand(OnClickAllowTickets);

            // Each policy value is paired with its display text for a selection list. The bound
            // TicketAutoUsagePolicy and TicketUnregPolicy properties hold the enum value, not the
            // item.
            TicketAutoUsagePolicyList = new List<ItemViewModel<TicketAutoUsagePolicy>>
            {
                new(TicketAutoUsagePolicy.DoNotUse, @"not used (remain on balance)"),
                new(TicketAutoUsagePolicy.ReplaceOldOneIfNewStackIsLarger, @"replace old one if new stack is larger"),
                new(TicketAutoUsagePolicy.UseForAdditionalBuyIn, @"used for additional buy-in")
            };

            TicketUnregPolicyList = new List<ItemViewModel<TicketUnregPolicy>>
            {
                new(TicketUnregPolicy.Denied, @"denied"),
                new(TicketUnregPolicy.ReturnTicket, @"return ticket"),
                new(TicketUnregPolicy.ReturnTm, @"return TM")
            };
        }

        public CurrencySingleSelectViewModel CurrencySingleSelectViewModel { get; }

        public ICommand ChipsPerPlayerChangedCommand { get; }

        public ICommand ClickAllowCashCommand { get; }

        public ICommand ClickAllowTournamentMoneyCommand { get; }

        public ICommand ClickAllowCompPointsCommand { get; }

        public ICommand ClickAllowTicketsCommand { get; }

        public ICommand BuyInChangedCommand { get; set; }

        public LateRegistrationViewModel LateRegistrationViewModel { get; set; }

        public LateRegistrationProtectionViewModel LateRegistrationProtectionViewModel { get; set; }

        public ReEntryViewModel ReEntryViewModel { get; set; }

        public MultiEntryViewModel MultiEntryViewModel { get; set; }

        public MoveBuyInViewModel MoveBuyInViewModel { get; set; }

        public RebuysViewModel RebuysViewModel { get; set; }

        public AddonViewModel AddonViewModel { get; set; }

        /// <summary>
        /// Each Show/Enable helper ANDs its argument with the matching bean feature flag. For
        /// example, with TournamentMoneyFeatureEnabled false, ShowAllowTournamentMoney(true) still
        /// leaves the option hidden.
        /// </summary>
        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);

            // The selector takes the read-only state set by base.Load, so the wallet can't be
            // changed on a read-only form.
            CurrencySingleSelectViewModel.IsReadOnly = IsReadOnly;

            IsEditable = bean.OperationType == OperationType.Edit;

            IsSatellite = bean.IsSatellite;

            CompPointsShortName = bean.CompPointsShortName;

            // Enabling tournament money here is only a starting state. The parameterless
            // EnableAllowTournamentMoney may later disable it for the selected pocket or a
            // freeroll.
            ShowAllowTournamentMoney(true);

            EnableAllowTournamentMoney(true);

            ShowAllowCompPoints(true);

            EnableAllowCompPoints(true);

            ShowAllowTickets(true);

            // Wallets are supplied last, once the visibility and enabled flags are already in
            // place.
            CurrencySingleSelectViewModel.SetPocketWallets(bean.PocketWalletCategories);
        }

        /// <summary>
        /// The stored settings are read only by the comp-points check in ValidateProperty. That
        /// check dereferences them whenever AllowCompPoints is true, so this must be called first.
        /// </summary>
        public void SetCompPointsSettings(BLCompPointsSettings compPointsSettings)
        {
            this.compPointsSettings = compPointsSettings;
        }

        /// <summary>
        /// Starts from the pocket type and wallet preselected on the inherited bean. BuyIn, Fee and
        /// the bounty fields are left as they are.
        /// </summary>
        public override void SetDefault()
        {
            var pocketType = bean.SelectedPocketType;
            var wallet = bean.SelectedWalletId;

            var pocketWallet = PocketWalletCategories.Get(pocketType, wallet);

            CurrencySingleSelectViewModel.SelectedKey = pocketWallet;

            // Tournament money starts checked only for a tournament-money pocket. Cash is always
            // checked, so at least one payment kind starts selected.
            AllowTournamentMoney = pocketType.Equals(PocketType.Tm);

            AllowCash = true;

            // Tickets start allowed only when the tickets feature is on and the tournament is a
            // satellite.
            AllowTickets = bean.TicketsFeatureEnabled && IsSatellite;

            AutoRegisterTickets = true;

            TicketAutoUsagePolicy = TicketAutoUsagePolicy.DoNotUse;

            TicketUnregPolicy = TicketUnregPolicy.ReturnTicket;

            ChipsPerPlayer = 2000;
        }

        /// <summary>
        /// Copies an existing setting into the editor. Tournament money, comp points and tickets
        /// count as allowed only if their feature is enabled on the bean, so a stored true is shown
        /// as false when the feature is off.
        /// </summary>
        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            var pocketType = tournamentSetting.PocketType;
            var wallet = tournamentSetting.WalletId;

            var pocketWallet = PocketWalletCategories.Get(pocketType, wallet);

            CurrencySingleSelectViewModel.SelectedKey = pocketWallet;

            this.BuyIn = tournamentSetting.BuyIn;

            Fee = tournamentSetting.Fee;

            // A missing bounty is shown as 0. Save writes null back whenever the bounty field is
            // hidden.
            KnockoutBounty = tournamentSetting.KnockoutBounty.GetValueOrDefault();

            BountyJackpotFee = tournamentSetting.BountyJackpotFee;

            ChipsPerPlayer = tournamentSetting.ChipsPerPlayer;

            AllowCash = tournamentSetting.AllowCash;

            AllowTournamentMoney = bean.TournamentMoneyFeatureEnabled && tournamentSetting.AllowTournamentMoney;

            AllowCompPoints = bean.CompPointsFeatureEnabled && tournamentSetting.AllowCompPoints;

            // Ticket details are read only when tickets are both enabled and allowed. In the else
            // branch, AutoRegisterTickets and the two policies keep whatever values they already
            // held.
            if (bean.TicketsFeatureEnabled && tournamentSetting.AllowTournamentTickets)
            {
                AllowTickets = true;

                var ticketsSettings = tournamentSetting.TicketsSettings;

                AutoRegisterTickets = ticketsSettings.Autoregistration;

                TicketAutoUsagePolicy = ticketsSettings.AutoUsagePolicy;

                TicketUnregPolicy = ticketsSettings.UnregPolicy;
            }
            else
            {
                AllowTickets = false;
            }
        }

        /// <summary>
        /// Mirrors Init. The wallet and pocket come from the selector's current choice, not from
        /// the bean.
        /// </summary>
        public override void Save()
        {
            tournamentSetting.WalletId = CurrencySingleSelectViewModel.Wallet;

            tournamentSetting.PocketType = CurrencySingleSelectViewModel.Pocket;

            tournamentSetting.BuyIn = BuyIn;

            tournamentSetting.Fee = Fee;

            // A hidden bounty field is saved as null rather than 0, so a tournament without a
            // knockout option carries no bounty value.
            if (KnockoutBountyVisible)
            {
                tournamentSetting.KnockoutBounty = KnockoutBounty;
            }
            else
            {
                tournamentSetting.KnockoutBounty = null;
            }


            tournamentSetting.BountyJackpotFee = BountyJackpotFee;

            tournamentSetting.ChipsPerPlayer = ChipsPerPlayer;

            tournamentSetting.AllowCash = AllowCash;

            // The feature flags are ANDed again on save, so a payment kind whose feature is off is
            // stored as false even if its property is true.
            tournamentSetting.AllowTournamentMoney = bean.TournamentMoneyFeatureEnabled && AllowTournamentMoney;

            tournamentSetting.AllowCompPoints = bean.CompPointsFeatureEnabled && AllowCompPoints;

            // A new TicketsSettings is built only when tickets are allowed. Otherwise only
            // AllowTournamentTickets is cleared and the existing TicketsSettings object is not
            // touched.
            if (bean.TicketsFeatureEnabled && AllowTickets)
            {
                tournamentSetting.AllowTournamentTickets = true;

                tournamentSetting.TicketsSettings =
                    new TicketsSettings(TourneyType, AutoRegisterTickets, TicketAutoUsagePolicy, TicketUnregPolicy);
            }
            else
            {
                tournamentSetting.AllowTournamentTickets = false;
            }
        }

        #region Buy In and Fee

        /// <summary>
        /// Is null when nothing is selected. EnableAllowTournamentMoney and CheckBuyIns test for
        /// that before using it.
        /// </summary>
        private PocketWallet SelectedPocketWallet => CurrencySingleSelectViewModel.SelectedKey;

        public bool IsEditable
        {
            get => isEditable;
            set => SetPropertyValue(ref isEditable, value);
        }

        public decimal ChipsPerPlayer
        {
            get => chipsPerPlayer;
            set => SetPropertyValue(ref chipsPerPlayer, value);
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

        public decimal KnockoutBounty
        {
            get => knockoutBounty;
            set => SetPropertyValue(ref knockoutBounty, value);
        }

        public bool KnockoutBountyVisible
        {
            get => knockoutBountyVisible;
            set => SetPropertyValue(ref knockoutBountyVisible, value);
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
        /// Single and multiple knockout share one bounty field, so either message shows or hides
        /// it.
        /// </summary>
        private void OnSingleKnockoutCheckedMessage(SingleKnockoutCheckedMessage message)
        {
            ShowKnockoutBounty(message.OptionChecked);
        }

        private void OnMultipleKnockoutCheckedMessage(MultipleKnockoutCheckedMessage message)
        {
            ShowKnockoutBounty(message.OptionChecked);
        }

        /// <summary>
        /// Hiding the jackpot fee also zeroes it. A hidden fee then adds nothing to TotalCost and
        /// is saved as 0.
        /// </summary>
        private void OnBountyJackpotCheckedMessage(BountyJackpotCheckedMessage message)
        {
            if (message.OptionChecked)
            {
                BountyJackpotFeeVisible = true;
            }
            else
            {
                BountyJackpotFeeVisible = false;
                BountyJackpotFee = decimal.Zero;
            }
        }

        /// <summary>
        /// Zeroing the bounty when it is hidden keeps TotalCost correct. The nonzero-bounty
        /// validation applies only while the field is visible, so no error is left behind.
        /// </summary>
        private void ShowKnockoutBounty(bool enabled)
        {
            if (enabled)
            {
                KnockoutBountyVisible = true;
            }
            else
            {
                KnockoutBountyVisible = false;
                KnockoutBounty = decimal.Zero;
            }
        }

        #endregion

        #region Allow Buy In

        public bool AllowCash
        {
            get => allowCash;
            set => SetPropertyValue(ref allowCash, value);
        }

        public bool AllowCashVisible
        {
            get => allowCashVisible;

            set => SetPropertyValue(ref allowCashVisible, value);
        }

        public bool AllowTournamentMoney
        {
            get => allowTournamentMoney;
            set => SetPropertyValue(ref allowTournamentMoney, value);
        }

        public string AllowTournamentMoneyText
        {
            get => allowTournamentMoneyText;
            set => SetPropertyValue(ref allowTournamentMoneyText, value);
        }

        public bool AllowTournamentMoneyVisible
        {
            get => allowTournamentMoneyVisible;
            set => SetPropertyValue(ref allowTournamentMoneyVisible, value);
        }

        public bool AllowTournamentMoneyEnabled
        {
            get => allowTournamentMoneyEnabled;
            set => SetPropertyValue(ref allowTournamentMoneyEnabled, value);
        }

        public bool AllowCompPoints
        {
            get
            {
                var result = allowCompPoints;

                return result;
            }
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

        public bool AllowCompPointsEnabled
        {
            get => allowCompPointsEnabled;
            set => SetPropertyValue(ref allowCompPointsEnabled, value);
        }

        public bool AllowTicketsVisible
        {
            get => allowTicketsVisible;
            set => SetPropertyValue(ref allowTicketsVisible, value);
        }

        public string AllowCashText
        {
            get => allowCashText;
            set => SetPropertyValue(ref allowCashText, value);
        }

        public bool AllowCompPointsVisible
        {
            get => allowCompPointsVisible;
            set => SetPropertyValue(ref allowCompPointsVisible, value);
        }

        public bool AutoRegisterTickets
        {
            get => autoRegisterTickets;
            set => SetPropertyValue(ref autoRegisterTickets, value);
        }

        public ICollection<ItemViewModel<TicketAutoUsagePolicy>> TicketAutoUsagePolicyList { get; }

        public TicketAutoUsagePolicy TicketAutoUsagePolicy
        {
            get => ticketAutoUsagePolicy;
            set => SetPropertyValue(ref ticketAutoUsagePolicy, value);
        }

        public ICollection<ItemViewModel<TicketUnregPolicy>> TicketUnregPolicyList { get; }

        public TicketUnregPolicy TicketUnregPolicy
        {
            get => ticketUnregPolicy;
            set => SetPropertyValue(ref ticketUnregPolicy, value);
        }

        #endregion

        /// <summary>
        /// Set only in OnBuyInChanged. It keeps its previous value after Init until
        /// BuyInChangedCommand runs.
        /// </summary>
        public bool IsFreeroll
        {
            get => isFreeroll;

            set => SetPropertyValue(ref isFreeroll, value);
        }

        public string CurrencyCode
        {
            get => currencyCode;

            set => SetPropertyValue(ref currencyCode, value);
        }

        /// <summary>
        /// Sum of buy-in, fee, knockout bounty and jackpot fee, recomputed only in OnBuyInChanged.
        /// </summary>
        public decimal TotalCost
        {
            get => totalCost;

            set => SetPropertyValue(ref totalCost, value);
        }

        public bool IsSatellite
        {
            get => isSatellite;
            set => SetPropertyValue(ref isSatellite, value);
        }

        /// <summary>
        /// Comes from the provider for the selected pocket and wallet, and is sent to other
        /// sections with WalletChangedMessage.
        /// </summary>
        public IMoneyFormat? MoneyFormat
        {
            get => moneyFormat;
            set => SetPropertyValue(ref moneyFormat, value);
        }

        BLBaseGUID Wallet => CurrencySingleSelectViewModel.Wallet;

        PocketWalletCategories PocketWalletCategories => bean.PocketWalletCategories;

        /// <summary>
        /// True when all four payment kinds are unchecked. The click handlers and CheckBuyIns use
        /// it to put one back.
        /// </summary>
        private bool NoOneBuyInTypeChecked => !AllowCash && !AllowTournamentMoney && !AllowCompPoints && !AllowTickets;

        /// <summary>
        /// Each click handler re-checks its own payment kind when, at the time the command runs,
        /// none of the four is checked. For example, unchecking cash while it is the only kind
        /// leaves AllowCash true.
        /// </summary>
        private void OnClickAllowCash()
        {
            if (NoOneBuyInTypeChecked)
            {
                AllowCash = true;
            }
        }

        private void OnClickAllowTournamentMoney()
        {
            if (NoOneBuyInTypeChecked)
            {
                AllowTournamentMoney = true;
            }
        }

        private void OnClickAllowTickets()
        {
            if (NoOneBuyInTypeChecked)
            {
                AllowTickets = true;
            }
        }

        private void OnClickAllowCompPoints()
        {
            if (NoOneBuyInTypeChecked)
            {
                AllowCompPoints = true;
            }
        }

        /// <summary>
        /// Sets the checkbox captions from the wallet's categories. For a wallet with the External
        /// attribute, a cash caption "X" becomes "X Cash". The tournament-money caption changes
        /// only for general wallets with the feature on; otherwise it keeps its previous text.
        /// </summary>
        private void SetMoneyDimensions()
        {
            var walletAttribute = bean.Wallets[Wallet].WalletAttribute;

            var caption = PocketWalletCategories.Get(PocketType.Cash, Wallet).Caption;

            AllowCashText = walletAttribute.HasFlag(WalletAttribute.External)
                ? caption + @" Cash"
                : caption;

            if (WalletAttributes.General.Contains(walletAttribute) && bean.TournamentMoneyFeatureEnabled)
            {
                AllowTournamentMoneyText = PocketWalletCategories.Get(PocketType.Tm, Wallet).Caption;
            }
        }

        /// <summary>
        /// The non-short-circuit &amp; on two bools gives the same result as &amp;&amp; here. The
        /// feature flag always wins over the argument.
        /// </summary>
        private void EnableAllowCompPoints(bool enable)
        {
            AllowCompPointsEnabled = bean.CompPointsFeatureEnabled & enable;
        }

        private void EnableAllowTournamentMoney(bool enable)
        {
            AllowTournamentMoneyEnabled = bean.TournamentMoneyFeatureEnabled & enable;
        }

        private void ShowAllowCompPoints(bool visible)
        {
            AllowCompPointsVisible = bean.CompPointsFeatureEnabled & visible;
        }

        private void ShowAllowTournamentMoney(bool visible)
        {
            AllowTournamentMoneyVisible = bean.TournamentMoneyFeatureEnabled & visible;
        }

        private void ShowAllowTickets(bool visible)
        {
            AllowTicketsVisible = bean.TicketsFeatureEnabled & visible;
        }

        /// <summary>
        /// Example: BuyIn 10, Fee 1, KnockoutBounty 5, BountyJackpotFee 0 gives TotalCost 16, so
        /// IsFreeroll is false. With all four at 0, IsFreeroll is true, so comp points are cleared
        /// and tournament money is cleared for a cash pocket.
        /// </summary>
        private void OnBuyInChanged()
        {
            TotalCost = BuyIn + Fee + KnockoutBounty + BountyJackpotFee;

            IsFreeroll = TotalCost == decimal.Zero;

            // The two enable steps run before CheckBuyIns so their clearing is seen by the
            // fallback. Example: cash pocket, freeroll, only tournament money checked. It is
            // cleared, no kind remains, and CheckBuyIns then checks cash.
            EnableAllowTournamentMoney();

            EnableAllowCompPoints();

            CheckBuyIns();

            // A freeroll sends the parameterless message, while a paid tournament sends the buy-in
            // and fee. The bounty and jackpot fee are not part of the message.
            messenger.Send(IsFreeroll
                ? new BuyInFeeChangedMessage()
                : new BuyInFeeChangedMessage(BuyIn, Fee));
        }

        /// <summary>
        /// A tournament-money pocket always enables the option. A cash pocket enables it unless the
        /// tournament is a freeroll. Any other pocket, or no selection, disables and unchecks it.
        /// The feature flag still gates the final enabled state.
        /// </summary>
        private void EnableAllowTournamentMoney()
        {
            if (SelectedPocketWallet != null)
            {
                if (SelectedPocketWallet.Pocket.Equals(PocketType.Tm))
                {
                    EnableAllowTournamentMoney(true);
                }
                else if (SelectedPocketWallet.Pocket.Equals(PocketType.Cash))
                {
                    if (!IsFreeroll)
                    {
                        EnableAllowTournamentMoney(true);
                    }
                    else
                    {
                        EnableAllowTournamentMoney(false);

                        AllowTournamentMoney = false;
                    }
                }
                else
                {
                    EnableAllowTournamentMoney(false);

                    AllowTournamentMoney = false;
                }
            }
            else
            {
                EnableAllowTournamentMoney(false);

                AllowTournamentMoney = false;
            }
        }

        /// <summary>
        /// Comp points can't pay for a freeroll, so they are disabled and unchecked when TotalCost
        /// is 0.
        /// </summary>
        private void EnableAllowCompPoints()
        {
            if (IsFreeroll)
            {
                EnableAllowCompPoints(false);

                AllowCompPoints = false;
            }
            else
            {
                EnableAllowCompPoints(true);
            }
        }

        /// <summary>
        /// Fallback that picks the selected pocket's own kind when no payment kind is checked. A
        /// tournament-money pocket gets tournament money and any other pocket gets cash. Nothing
        /// happens while no wallet is selected.
        /// </summary>
        private void CheckBuyIns()
        {
            if (!NoOneBuyInTypeChecked)
            {
                return;
            }

            if (SelectedPocketWallet == null)
            {
                return;
            }

            if (SelectedPocketWallet.Pocket.Equals(PocketType.Tm))
            {
                AllowTournamentMoney = true;
            }
            else
            {
                AllowCash = true;
            }
        }

        private void OnChipsPerPlayerChanged()
        {
            messenger.Send(new ChipsPerPlayerChangedMessage(ChipsPerPlayer));
        }

        /// <summary>
        /// General wallets show every payment kind the features allow. Any other wallet hides and
        /// clears tickets, tournament money and comp points, and hides cash without clearing it.
        /// CheckBuyIns then re-checks cash or tournament money if nothing is left.
        /// </summary>
        private void ShowBuyIns()
        {
            var blWalletType = bean.Wallets[Wallet];

            if (WalletAttributes.General.Contains(blWalletType.WalletAttribute))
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

            CheckBuyIns();
        }

        /// <summary>
        /// Order matters: MoneyFormat is refreshed before WalletChangedMessage is sent, so the
        /// message carries the format of the new wallet. The captions and visibility steps read the
        /// wallet from the selector, not from the argument.
        /// </summary>
        private void OnSelectedPocketWallet(PocketWallet pocketWallet)
        {
            CurrencyCode = pocketWallet.Caption;

            SetCurrencyFormat();

            SetMoneyDimensions();

            EnableAllowTournamentMoney();

            ShowBuyIns();

            messenger.Send(new WalletChangedMessage(pocketWallet, MoneyFormat));
        }

        private void SetCurrencyFormat()
        {
            MoneyFormat = provider.GetWalletFormat(SelectedPocketWallet.Pocket, SelectedPocketWallet.Wallet);
        }

        /// <summary>
        /// Checking the guaranteed-prize option makes a zero buy-in acceptable, so any existing
        /// BuyIn error is cleared at once. After unchecking, the error reappears only when BuyIn is
        /// validated again.
        /// </summary>
        private void OnGuaranteedPrizeChangedMessage(GuaranteedPrizeCheckedMessage message)
        {
            guaranteedPrizeChecked = message.OptionChecked;

            ClearErrors(nameof(BuyIn));
        }

        #region Validation

        /// <summary>
        /// A zero buy-in is rejected unless a guaranteed prize is set. A visible knockout bounty
        /// must be nonzero, and chips per player must be nonzero. Allowing comp points while they
        /// are disabled on the server gives only a warning, not a blocking error.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(BuyIn) && !guaranteedPrizeChecked && BuyIn == decimal.Zero)
            {
                yield return
                    new ValidationError(
                        "Set buy-in prize or use additional GTD option to set up freeroll");
            }

            if (propertyName == nameof(KnockoutBounty) && KnockoutBountyVisible && KnockoutBounty == decimal.Zero)
            {
                yield return new ValidationError(Properties.Resources.KNOCKOUT_BOUNTY_MUST_BE_POSITIVE);
            }

            if (propertyName == nameof(ChipsPerPlayer) && ChipsPerPlayer == decimal.Zero)
            {
                yield return new ValidationError(Properties.Resources.CHIPS_PER_PLAYER_CANT_BE_NULL);
            }

            if (propertyName == nameof(AllowCompPoints) &&
                AllowCompPoints &&
                !compPointsSettings.CompPointsEnabled)
            {
                yield return new ValidationError(ErrorType.Warning,
                    Properties.Resources.COMP_POINTS_ARE_DISABLED_ON_SERVER);
            }
        }

        #endregion

        #region Vars

        private readonly IMessenger messenger;

        private readonly ServerFormatProvider provider;

        /// <summary>
        /// Null until SetCompPointsSettings is called.
        /// </summary>
        private BLCompPointsSettings compPointsSettings;

        /// <summary>
        /// Last state reported by GuaranteedPrizeCheckedMessage; false until the first message
        /// arrives.
        /// </summary>
        private bool guaranteedPrizeChecked;

        private string? currencyCode;

        private decimal buyIn;

        private decimal fee;

        private bool isFreeroll;

        private decimal totalCost;

        private decimal knockoutBounty;

        private bool knockoutBountyVisible;

        private decimal bountyJackpotFee;

        private bool bountyJackpotFeeVisible;

        private decimal chipsPerPlayer;

        private bool allowCash;

        private string allowCashText;

        private bool allowCashVisible;

        private bool allowTournamentMoney;

        private string allowTournamentMoneyText;

        /// <summary>
        /// Starts disabled. Load and the wallet and buy-in handlers turn it on when the feature and
        /// pocket allow it.
        /// </summary>
        private bool allowTournamentMoneyEnabled = false;

        private bool allowTournamentMoneyVisible;

        private bool allowCompPoints;

        private string? compPointsShortName;

        private bool allowCompPointsEnabled = false;

        private bool allowCompPointsVisible;

        private bool allowTickets;

        private bool allowTicketsVisible;

        private bool autoRegisterTickets;

        private TicketAutoUsagePolicy ticketAutoUsagePolicy;

        private TicketUnregPolicy ticketUnregPolicy;

        private bool isSatellite;

        private bool isEditable;

        private IMoneyFormat? moneyFormat;

        #endregion
    }
}
