/*
 * Edits a tournament's rebuy settings: fees, chips, levels, timeout, maximum count and which money
 * types may pay for a rebuy. Through a shared messenger it receives wallet, buy-in and fee,
 * starting-chip, multiple-knockout, shootout and add-on messages, caching values later used to
 * prefill empty fields. It broadcasts RebuysCheckedMessage and RebuyLevelsCheckedMessage when the
 * option or its levels change. Values come from the stored setting in InitCheckedOption and go
 * back in SaveInternal, where an unchecked level or count limit is stored as 0. Field checks live
 * in ValidatePropertyCheckedOption, and the multi-knockout rule lives in ValidateUncheckedOption.
 */
using System.Collections.Generic;
using System.Windows.Input;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Addon;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Knockout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Rebuys
{
    internal class RebuysViewModel : BaseTournamentSettingOptionViewModel
    {
        /// <summary>
        /// Shared messenger used both to receive other sections' messages and to broadcast this
        /// section's rebuy state.
        /// </summary>
        private readonly IMessenger messenger;
        /// <summary>
        /// Set from MultipleKnockoutCheckedMessage; when true, leaving rebuys off is a validation
        /// error.
        /// </summary>
        private bool multipleKnockoutOptionChecked;

        /// <summary>
        /// buyIn, fee and chipsPerPlayer are cached from messages and used only to prefill empty
        /// rebuy fields when the option is turned on.
        /// </summary>
        private decimal buyIn;
        private decimal fee;
        private decimal chipsPerPlayer;
        /// <summary>
        /// Supplied by SetCompPointsSettings and read when validating AllowCompPoints.
        /// </summary>
        private BLCompPointsSettings compPointsSettings;

        private bool rebuyForAllIn;
        private bool denyRebuysInPrizes;
        private int maxRebuys;
        private bool maxRebuysChecked;
        private int rebuyLevels;
        private int rebuyTimeOut;
        private decimal rebuyPrizeFee;
        private decimal rebuyFee;
        private decimal totalCost;
        private bool isZeroTotalCost;
        private decimal rebuyChips;
        private bool allowCash;
        private string allowCashText;
        private bool allowCashVisible;
        private bool allowTournamentMoney;
        private string allowTournamentMoneyText;
        private bool allowTournamentMoneyVisible;
        private bool allowCompPoints;
        private string compPointsShortName;
        private bool allowCompPointsVisible;
        private bool showRebuyLevels;
        private string currencyCode;
        private IMoneyFormat moneyFormat;

        public ICommand ClickAllowCashCommand { get; }

        public ICommand ClickAllowTournamentMoneyCommand { get; }

        public ICommand ClickAllowCompPointsCommand { get; }

        public ICommand ShowRebuyLevelsCommand { get; }

        public bool RebuyForAllIn
        {
            get { return rebuyForAllIn; }
            set { SetPropertyValue(ref rebuyForAllIn, value); }
        }

        public bool DenyRebuysInPrizes
        {
            get { return denyRebuysInPrizes; }
            set { SetPropertyValue(ref denyRebuysInPrizes, value); }
        }

        public bool MaxRebuysChecked
        {
            get { return maxRebuysChecked; }
            set { SetPropertyValue(ref maxRebuysChecked, value); }
        }

        public int MaxRebuys
        {
            get { return maxRebuys; }
            set { SetPropertyValue(ref maxRebuys, value); }
        }

        public int RebuyLevels
        {
            get { return rebuyLevels; }
            set
            {
                // Only a change, with SetPropertyValue returning true, broadcasts the new levels,
                // so writing the same value twice sends nothing.
                if (SetPropertyValue(ref rebuyLevels, value))
                {
                    OnRebuyLevels();
                }
            }
        }

        public int RebuyTimeOut
        {
            get { return rebuyTimeOut; }
            set { SetPropertyValue(ref rebuyTimeOut, value); }
        }

        private void OnRebuyLevels()
        {
            SendRebuyLevelsCheckedMessage();
        }

        public decimal RebuyPrizeFee
        {
            get { return rebuyPrizeFee; }
            set
            {
                // A change here or in RebuyFee recomputes TotalCost.
                if (SetPropertyValue(ref rebuyPrizeFee, value))
                {
                    OnRebuyPrizeFee();
                }
            }
        }

        private void OnRebuyPrizeFee()
        {
            UpdateTotalCost();
        }

        public decimal RebuyFee
        {
            get { return rebuyFee; }
            set
            {
                if (SetPropertyValue(ref rebuyFee, value))
                {
                    OnRebuyFee();
                }
            }
        }

        private void OnRebuyFee()
        {
            UpdateTotalCost();
        }

        /// <summary>
        /// Derived from the two fees by UpdateTotalCost; its validation sets IsZeroTotalCost.
        /// </summary>
        public decimal TotalCost
        {
            get { return totalCost; }
            set { SetPropertyValue(ref totalCost, value); }
        }

        public decimal RebuyChips
        {
            get { return rebuyChips; }
            set { SetPropertyValue(ref rebuyChips, value); }
        }

        public bool AllowCash
        {
            get { return allowCash; }
            set { SetPropertyValue(ref allowCash, value); }
        }

        public string AllowCashText
        {
            get { return allowCashText; }
            set { SetPropertyValue(ref allowCashText, value); }
        }

        public bool AllowCashVisible
        {
            get { return allowCashVisible; }
            set { SetPropertyValue(ref allowCashVisible, value); }
        }

        public bool AllowTournamentMoney
        {
            get { return allowTournamentMoney; }
            set { SetPropertyValue(ref allowTournamentMoney, value); }
        }

        public string AllowTournamentMoneyText
        {
            get { return allowTournamentMoneyText; }
            set { SetPropertyValue(ref allowTournamentMoneyText, value); }
        }

        public bool AllowTournamentMoneyVisible
        {
            get { return allowTournamentMoneyVisible; }
            set { SetPropertyValue(ref allowTournamentMoneyVisible, value); }
        }

        public bool AllowCompPoints
        {
            get { return allowCompPoints; }
            set { SetPropertyValue(ref allowCompPoints, value); }
        }

        public bool AllowCompPointsVisible
        {
            get { return allowCompPointsVisible; }
            set { SetPropertyValue(ref allowCompPointsVisible, value); }
        }

        public string CompPointsShortName
        {
            get { return compPointsShortName; }
            set { SetPropertyValue(ref compPointsShortName, value); }
        }

        public bool ShowRebuyLevels
        {
            get { return showRebuyLevels; }
            set
            {
                // Toggling levels broadcasts RebuyLevelsCheckedMessage, which carries this flag
                // and RebuyLevels while rebuys are on.
                if (SetPropertyValue(ref showRebuyLevels, value))
                {
                    SendRebuyLevelsCheckedMessage();
                }
            }
        }

        public string CurrencyCode
        {
            get { return currencyCode; }
            set { SetPropertyValue(ref currencyCode, value); }
        }

        public IMoneyFormat MoneyFormat
        {
            get { return moneyFormat; }
            set { SetPropertyValue(ref moneyFormat, value); }
        }

        public bool IsZeroTotalCost
        {
            get { return isZeroTotalCost; }
            set { SetPropertyValue(ref isZeroTotalCost, value); }
        }

        private PocketWalletCategories PocketWalletCategories => bean.PocketWalletCategories;

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_RE_BUY_START;

        public RebuysViewModel(IMessenger messenger) : base(TounamentSettingOptionType.Rebuys)
        {
            this.messenger = messenger;

            ClickAllowCashCommand = new DelegateCommand(OnClickleAllowCash);
            ClickAllowTournamentMoneyCommand = new DelegateCommand(OnClickAllowTournamentMoney);
            ClickAllowCompPointsCommand = new DelegateCommand(OnClickAllowCompPoints);
            ShowRebuyLevelsCommand = new DelegateCommand(OnShowRebuyLevels);

            // Shootout messages go to the base's OnOptionCheckedMessage; the other five registered
            // messages have handlers below.
            messenger.Register<WalletChangedMessage>(this, OnWalletChanged);
            messenger.Register<BuyInFeeChangedMessage>(this, OnBuyInChanged);
            messenger.Register<ChipsPerPlayerChangedMessage>(this, OnChipsPerPlayerChanged);
            messenger.Register<MultipleKnockoutCheckedMessage>(this, OnMultipleKnockoutCheckedMessage);
            messenger.Register<ShootoutCheckedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<AddonCheckedMessage>(this, OnAddonOptionChecked);
        }

        private void OnBuyInChanged(BuyInFeeChangedMessage message)
        {
            // These values are only cached here and are applied in OnCheckOption.
            buyIn = message.BuyIn;
            fee = message.Fee;
        }

        private void OnChipsPerPlayerChanged(ChipsPerPlayerChangedMessage message)
        {
            chipsPerPlayer = message.ChipsPerPlayer;
        }

        private void OnMultipleKnockoutCheckedMessage(MultipleKnockoutCheckedMessage message)
        {
            multipleKnockoutOptionChecked = message.OptionChecked;
            // Re-validates OptionChecked so the multi-knockout error from ValidateUncheckedOption
            // appears or clears at once.
            Validate(nameof(OptionChecked));
        }

        private void OnAddonOptionChecked(AddonCheckedMessage message)
        {
            // Checking add-on forces rebuys on and runs OnCheckOption to prefill and broadcast;
            // unchecking add-on leaves rebuys as they are.
            if (message.OptionChecked)
            {
                OptionChecked = true;
                OnCheckOption(OptionChecked);
            }
        }

        private void ShowAllowCompPoints(bool visible)
        {
            // Visible only when the comp-points feature is enabled and the caller asks for it; a
            // disabled feature hides it whatever visible is.
            AllowCompPointsVisible = bean.CompPointsFeatureEnabled && visible;
        }

        private void ShowAllowTournamentMoney(bool visible)
        {
            AllowTournamentMoneyVisible = bean.TournamentMoneyFeatureEnabled && visible;
        }

        private void CheckBuyIns()
        {
            // Keeps at least one rebuy money type allowed: if all three are off, cash is turned
            // back on.
            if (!NoOneBuyInTypeChecked)
            {
                return;
            }
            AllowCash = true;
        }

        private void OnWalletChanged(WalletChangedMessage message)
        {
            PocketWallet walletPocket = message.PocketWallet;
            CurrencyCode = walletPocket.Caption;
            MoneyFormat = message.MoneyFormat;
            WalletAttribute walletAttribute = bean.Wallets[walletPocket.Wallet].WalletAttribute;
            // General wallets show all three money options. Any other wallet hides them and clears
            // tournament money and comp points, while AllowCash keeps its value even though
            // hidden.
            if (WalletAttributes.General.Contains(walletAttribute))
            {
                AllowCashVisible = true;
                ShowAllowTournamentMoney(true);
                ShowAllowCompPoints(true);
            }
            else
            {
                AllowCashVisible = false;
                ShowAllowTournamentMoney(false);
                ShowAllowCompPoints(false);
                AllowCompPoints = false;
                AllowTournamentMoney = false;
            }

            // After the clears above, CheckBuyIns restores cash if nothing is left. For example, a
            // non-general wallet with only tournament money allowed ends with AllowCash true.
            CheckBuyIns();
            SetMoneyDimensions(walletPocket);
        }

        private void SetMoneyDimensions(PocketWallet walletPocket)
        {
            var wallet = walletPocket.Wallet;
            WalletAttribute walletAttribute = bean.Wallets[wallet].WalletAttribute;
            var cash = PocketWalletCategories.Get(PocketType.Cash, wallet).Caption;
            // For a wallet with the External flag, the cash pocket caption gets " Cash" appended;
            // otherwise the caption is used as it is.
            AllowCashText = walletAttribute.HasFlag(WalletAttribute.External) ? $"{cash} Cash" : cash;
            // Otherwise AllowTournamentMoneyText keeps whatever it held before.
            if (WalletAttributes.General.Contains(walletAttribute) && bean.TournamentMoneyFeatureEnabled)
            {
                AllowTournamentMoneyText = PocketWalletCategories.Get(PocketType.Tm, wallet).Caption;
            }
        }

        private void OnShowRebuyLevels()
        {
            // The setter then broadcasts the toggled state.
            ShowRebuyLevels = !ShowRebuyLevels;
        }

        public void SetCompPointsSettings(BLCompPointsSettings compPointsSettings)
        {
            this.compPointsSettings = compPointsSettings;
        }

        /// <summary>
        /// True when none of cash, tournament money or comp points is allowed; used to keep at
        /// least one selected.
        /// </summary>
        private bool NoOneBuyInTypeChecked => !AllowCash && !AllowTournamentMoney && !AllowCompPoints;

        private void OnClickleAllowCash()
        {
            // If, when the command runs, all three money types are off, the clicked one is set
            // back on, so the last selected type cannot be cleared.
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

        private void OnClickAllowCompPoints()
        {
            if (NoOneBuyInTypeChecked)
            {
                AllowCompPoints = true;
            }
        }

        private void UpdateTotalCost()
        {
            // Example: RebuyPrizeFee 10 and RebuyFee 1 give TotalCost 11; both 0 give 0, which
            // validation reports as an error.
            TotalCost = RebuyPrizeFee + RebuyFee;
        }

        public override void Load(TournamentSettingsBean bean)
        {
            // The lines after base.Load read the passed bean, but ShowAllowTournamentMoney and
            // ShowAllowCompPoints read the bean field.
            base.Load(bean);
            CompPointsShortName = bean.CompPointsShortName;
            ShowAllowTournamentMoney(true);
            ShowAllowCompPoints(true);
        }

        public override void SetDefault()
        {
            // Defaults: rebuys off, fees and chips 0, cash only, levels off with 1 level, a
            // 15-second timeout, and no cap with MaxRebuys 1. Setters that change a value run
            // their side effects, so levels messages may be sent here.
            OptionChecked = false;
            RebuyPrizeFee = 0;
            RebuyFee = 0;
            RebuyChips = 0;
            AllowCash = true;
            AllowTournamentMoney = false;
            AllowCompPoints = false;
            ShowRebuyLevels = false;
            RebuyLevels = 1;
            RebuyTimeOut = 15;
            RebuyForAllIn = false;
            DenyRebuysInPrizes = false;
            MaxRebuysChecked = false;
            MaxRebuys = 1;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            if (optionChecked)
            {
                // Prefill only empty fields: chips when RebuyChips is 0, and both fees only when
                // both are 0. Example: with a cached buy-in of 10, a fee of 1 and both fees at 0,
                // the fees become 10 and 1 and TotalCost 11. If either fee is nonzero, neither is
                // touched.
                if (RebuyChips == 0)
                {
                    RebuyChips = chipsPerPlayer;
                }
                if (RebuyPrizeFee == 0 && RebuyFee == 0)
                {
                    RebuyPrizeFee = buyIn;
                    RebuyFee = fee;
                }
            }
            // Broadcasts the current OptionChecked state, then the levels message, whether the
            // option was turned on or off.
            messenger.Send(new RebuysCheckedMessage(OptionChecked));
            SendRebuyLevelsCheckedMessage();
        }

        private void SendRebuyLevelsCheckedMessage()
        {
            // When rebuys are off, the parameterless constructor sends LevelsChecked false and
            // RebuyLevels 0.
            messenger.Send(OptionChecked
                ? new RebuyLevelsCheckedMessage(ShowRebuyLevels, RebuyLevels)
                : new RebuyLevelsCheckedMessage());
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return tournamentSetting.EnableRebuys;
        }

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            RebuyPrizeFee = tournamentSetting.RebuyPrizeFee;
            RebuyFee = tournamentSetting.RebuyFee;
            RebuyChips = tournamentSetting.RebuyChips;
            // A stored 0 means the limit is off. ShowRebuyLevels and MaxRebuysChecked are derived
            // from it, matching SaveInternal, which writes 0 when unchecked. Example: RebuyLevels
            // 3 loads as levels on with 3, and 0 loads as off with 0.
            ShowRebuyLevels = tournamentSetting.RebuyLevels != 0;
            RebuyLevels = tournamentSetting.RebuyLevels;
            // Seconds are truncated: a stored 90.7-second timeout loads as 90.
            RebuyTimeOut = (int)tournamentSetting.RebuyTimeOut.TotalSeconds;
            RebuyForAllIn = tournamentSetting.RebuyForAllIn;
            DenyRebuysInPrizes = tournamentSetting.DenyRebuysInPrizes;
            MaxRebuysChecked = tournamentSetting.RebuyCount != 0;
            MaxRebuys = tournamentSetting.RebuyCount;
            AllowCash = tournamentSetting.AllowRebuyCash;
            // Tournament money and comp points load as false when their feature is disabled,
            // whatever the stored setting says; SaveInternal applies the same masks.
            AllowTournamentMoney = bean.TournamentMoneyFeatureEnabled && tournamentSetting.AllowRebuyTournamentMoney;
            AllowCompPoints = bean.CompPointsFeatureEnabled && tournamentSetting.AllowRebuyCompPoints;
        }

        protected override void SaveInternal()
        {
            tournamentSetting.RebuyPrizeFee = RebuyPrizeFee;
            tournamentSetting.RebuyFee = RebuyFee;
            tournamentSetting.RebuyChips = RebuyChips;
            tournamentSetting.RebuyForAllIn = RebuyForAllIn;
            tournamentSetting.DenyRebuysInPrizes = DenyRebuysInPrizes;
            // Unchecked limits are saved as 0. For example, levels off with RebuyLevels 3 stores
            // 0, which reloads as off.
            tournamentSetting.RebuyLevels = ShowRebuyLevels ? RebuyLevels : 0;
            tournamentSetting.RebuyCount = MaxRebuysChecked ? MaxRebuys : 0;
            tournamentSetting.AllowRebuyCash = AllowCash;
            tournamentSetting.AllowRebuyTournamentMoney = bean.TournamentMoneyFeatureEnabled && AllowTournamentMoney;
            tournamentSetting.AllowRebuyCompPoints = bean.CompPointsFeatureEnabled && AllowCompPoints;
            // RebuyTimeOut holds whole seconds, so 15 becomes a 15-second TimeSpan.
            tournamentSetting.RebuyTimeOut = new System.TimeSpan(0, 0, RebuyTimeOut);
        }

        protected override void Reset()
        {
            // Clears the stored rebuy amounts, limits and money-type flags to 0 or false.
            tournamentSetting.RebuyPrizeFee = 0;
            tournamentSetting.RebuyFee = 0;
            tournamentSetting.RebuyChips = 0;
            tournamentSetting.RebuyLevels = 0;
            tournamentSetting.RebuyCount = 0;
            tournamentSetting.RebuyForAllIn = false;
            tournamentSetting.DenyRebuysInPrizes = false;
            tournamentSetting.AllowRebuyCash = false;
            tournamentSetting.AllowRebuyTournamentMoney = false;
            tournamentSetting.AllowRebuyCompPoints = false;
        }

        protected override IEnumerable<ValidationError> ValidatePropertyCheckedOption(string property)
        {
            switch (property)
            {
                case nameof(RebuyPrizeFee):
                case nameof(RebuyFee):
                    // Fee validation recomputes TotalCost and adds no error of its own.
                    UpdateTotalCost();
                    break;

                case nameof(RebuyChips):
                    if (RebuyChips == 0)
                        yield return new ValidationError(Resources.REBUY_AMOUNT_MUST_BE_POSITIVE);
                    break;

                case nameof(RebuyLevels):
                    // The zero check applies only while levels are shown; MaxRebuys below follows
                    // the same rule with MaxRebuysChecked.
                    if (ShowRebuyLevels && RebuyLevels == 0)
                        yield return new ValidationError(Resources.ALLOWED_REBUY_LEVELS_MUST_BE_POSTIVE);

                    break;

                case nameof(RebuyTimeOut):
                    // A timeout of 0 seconds is rejected.
                    if (RebuyTimeOut == 0)
                        yield return new ValidationError(
                            "Time to rebuy when player lost all chips must be greater than 0");
                    break;

                case nameof(MaxRebuys):
                    if (MaxRebuysChecked && (MaxRebuys == 0))
                        yield return new ValidationError(Resources.MAX_REBUYS_MUST_BE_POSITIVE);
                    break;

                case nameof(AllowCompPoints):
                    // compPointsSettings must be set through SetCompPointsSettings before this
                    // runs, or this throws. The message blocks saving, so it is given as an error.
                    if (AllowCompPoints && !compPointsSettings.CompPointsEnabled)
                    {
                        var err = Resources.COMP_POINTS_ARE_DISABLED_ON_SERVER;
                        yield return new ValidationError(ErrorType.Error, err);
                    }

                    break;

                case nameof(TotalCost):
                    // TotalCost itself gives no error; it sets IsZeroTotalCost, whose case below
                    // reports the zero-cost error.
                    IsZeroTotalCost = (TotalCost == 0);
                    break;

                case nameof(IsZeroTotalCost):
                    if (IsZeroTotalCost)
                    {
                        yield return new ValidationError(Resources.REBUY_MUST_BE_POSITIVE);
                    }
                    break;
            }
        }

        protected override IEnumerable<ValidationError> ValidateUncheckedOption()
        {
            // Runs while rebuys are off: a multiple-knockout tournament needs rebuys, so this
            // yields an error for as long as both hold.
            if (multipleKnockoutOptionChecked)
            {
                yield return new ValidationError("Rebuys are required for multi knockout (KO) tournaments");
            }
        }
    }
}
