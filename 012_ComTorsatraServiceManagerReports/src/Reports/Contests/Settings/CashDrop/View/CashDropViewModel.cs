/*
 * Edits the settings of a cash drop contest: fee, pot and maximum fee, jackpot wallet, payout
 * schedule, per-stake prize multipliers and the player filters. The host calls Init first, which
 * stores the wallet data and builds the multiplier store. It then calls SetDefault for a new
 * contest or SetParameters for an existing one, and finally Save to get a
 * CashDropContestSettingParameters back. Fee, Pot and MaxFee are checked against one another, so a
 * change to one re-runs validation of the property whose rule depends on it. The multiplier form
 * edits the shared walletMultipliers store through a save callback.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Constants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.View;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDrop.View
{
    internal class CashDropViewModel : ContestParametersViewModel, IGamesFilterViewModelContainer, IPlayersFilterViewModelContainer
    {
        /// <summary>
        /// Used by SetCurrencyFormat to turn the selected pocket and wallet into the money format
        /// that the amount editors display.
        /// </summary>
        private readonly IWalletFormatProvider provider;

        private CurrencySingleSelectViewModel currencyViewModel;
         
        private decimal fee;
        private decimal maxFee;
        private IMoneyFormat moneyFormat;
        private decimal pot;

        private ObservableCollection<ItemViewModel<CashDropPayoutDateType>> payoutDateTypes;
        private CashDropPayoutDateType payoutDateType;
        private TimeSpan nextDayTime;
        private ObservableCollection<ItemViewModel<int>> weekDays;
        private int nearestWeekDay;
        private TimeSpan nearestWeekdayTime;

        private bool isPointsMultipliers;
        /// <summary>
        /// A single entry built from 0.01 and 1. It seeds every wallet in the multiplier store and
        /// is passed to the multiplier form as its fallback.
        /// </summary>
        private readonly IReadOnlyList<ThresholdMultiplier> defaultMultipliers = new List<ThresholdMultiplier>
        {
            new ThresholdMultiplier(0.01m, 1m)
        };
        /// <summary>
        /// Wallet currency codes taken from the bean in Init. They are only forwarded to the
        /// multiplier form.
        /// </summary>
        private IReadOnlyDictionary<BLBaseGUID, string> wallets;
        /// <summary>
        /// Created in Init. Because SetParameters and OpenMultipliers both dereference it, calling
        /// either before Init throws NullReferenceException.
        /// </summary>
        private WalletMultipliersDictionary walletMultipliers;
        private bool filterByNumberOfHands;
        private int numberOfHands;
        private bool filterByGenerateRake;
        private decimal generateRake;
        private bool filterByPlayerAccessRule;
        private bool filterByTableAccessRule;
        private BLBaseGUID defaultWalletId;

        public CashDropViewModel(CurrencySingleSelectViewModel currencyViewModel,
            AccessRuleSingleSelectionViewModel jackpotTableAccessRuleViewModel,
            GamesFilterViewModel gamesFilterViewModel, AccessRuleSingleSelectionViewModel accessRulesViewModel,
            IWalletFormatProvider provider)
        {
            this.provider = provider;
            // Each enum value is paired with its label, and ComboUtils turns the pairs into combo
            // items for the payout schedule selector.
            IDictionary<CashDropPayoutDateType, string> payoutDateTypesDictionary =
                new Dictionary<CashDropPayoutDateType, string>
                {
                    { CashDropPayoutDateType.Manual, "Pay prize manually" },
                    { CashDropPayoutDateType.Immediate, "Immediately after contest closed" },
                    { CashDropPayoutDateType.NextDay, "Next day after contest closed" },
                    { CashDropPayoutDateType.NearestWeekday, "Specified day of week after contest closed" }
                };
            PayoutDateTypes = ComboUtils.GetItemViewModels(payoutDateTypesDictionary);
            CurrencyViewModel = currencyViewModel;
            // The money format follows the currency combo: each selection change calls
            // SetCurrencyFormat, so the fee and pot editors pick up the new wallet's format.
            CurrencyViewModel.SelectedItemChanged += SetCurrencyFormat;
            JackpotTableAccessRuleViewModel = jackpotTableAccessRuleViewModel;
            // The weekday list comes from DateTimeConstants.WeekDays. SetDefault relies on it
            // being non-empty when it takes the first key.
            WeekDays = ComboUtils.GetItemViewModels(DateTimeConstants.WeekDays);
            OpenMultipliersCommand = new DelegateCommand(OpenMultipliers);
            GamesFilterViewModel = gamesFilterViewModel;
            AccessRulesViewModel = accessRulesViewModel;
        }

        public CurrencySingleSelectViewModel CurrencyViewModel
        {
            get
            {
                return currencyViewModel;
            }
            private set
            {
                SetPropertyValue(ref currencyViewModel, value);
            }
        }

        public IMoneyFormat MoneyFormat
        {
            get
            {
                return moneyFormat;
            }
            private set
            {
                SetPropertyValue(ref moneyFormat, value);
            }
        }

        public decimal Fee
        {
            get
            {
                return fee;
            }
            set
            {
                // OnFeeChanged runs only when SetPropertyValue reports a change, so assigning the
                // same value does not re-run the MaxFee check.
                if (SetPropertyValue(ref fee, value))
                {
                    OnFeeChanged();
                }
            }
        }

        public decimal Pot
        {
            get
            {
                return pot;
            }
            set
            {
                // A changed pot re-validates Fee, because the Fee rule compares the fee against
                // the pot.
                if (SetPropertyValue(ref pot, value))
                {
                    OnPotChanged();
                }
            }
        }

        public decimal MaxFee
        {
            get
            {
                return maxFee;
            }
            set
            {
                SetPropertyValue(ref maxFee, value);
            }
        }

        public AccessRuleSingleSelectionViewModel JackpotTableAccessRuleViewModel { get; }

        public ObservableCollection<ItemViewModel<CashDropPayoutDateType>> PayoutDateTypes
        {
            get
            {
                return payoutDateTypes;
            }
            set
            {
                SetPropertyValue(ref payoutDateTypes, value);
            }
        }

        public CashDropPayoutDateType PayoutDateType
        {
            get
            {
                return payoutDateType;
            }
            set
            {
                SetPropertyValue(ref payoutDateType, value);
            }
        }

        public TimeSpan NextDayTime
        {
            get
            {
                return nextDayTime;
            }
            set
            {
                SetPropertyValue(ref nextDayTime, value);
            }
        }

        public ObservableCollection<ItemViewModel<int>> WeekDays
        {
            get
            {
                return weekDays;
            }
            set
            {
                SetPropertyValue(ref weekDays, value);
            }
        }

        public int NearestWeekDay
        {
            get
            {
                return nearestWeekDay;
            }
            set
            {
                SetPropertyValue(ref nearestWeekDay, value);
            }
        }

        public TimeSpan NearestWeekdayTime
        {
            get
            {
                return nearestWeekdayTime;
            }
            set
            {
                SetPropertyValue(ref nearestWeekdayTime, value);
            }
        }

        public bool IsPointsMultipliers
        {
            get
            {
                return isPointsMultipliers;
            }
            set
            {
                SetPropertyValue(ref isPointsMultipliers, value);
            }
        }

        public ICommand OpenMultipliersCommand { get; }

        public bool FilterByNumberOfHands
        {
            get
            {
                return filterByNumberOfHands;
            }
            set
            {
                SetPropertyValue(ref filterByNumberOfHands, value);
            }
        }

        public int NumberOfHands
        {
            get
            {
                return numberOfHands;
            }
            set
            {
                SetPropertyValue(ref numberOfHands, value);
            }
        }

        public bool FilterByGenerateRake
        {
            get
            {
                return filterByGenerateRake;
            }
            set
            {
                SetPropertyValue(ref filterByGenerateRake, value);
            }
        }

        public decimal GenerateRake
        {
            get
            {
                return generateRake;
            }
            set
            {
                SetPropertyValue(ref generateRake, value);
            }
        }

        public bool FilterByPlayerAccessRule
        {
            get
            {
                return filterByPlayerAccessRule;
            }
            set
            {
                SetPropertyValue(ref filterByPlayerAccessRule, value);
            }
        }

        public AccessRuleSingleSelectionViewModel AccessRulesViewModel { get; }

        public bool FilterByTableAccessRule
        {
            get
            {
                return filterByTableAccessRule;
            }
            set
            {
                SetPropertyValue(ref filterByTableAccessRule, value);
            }
        }

        public GamesFilterViewModel GamesFilterViewModel { get; }

        /// <summary>
        /// MaxFee's rule requires MaxFee &gt;= Fee, so MaxFee's error must be refreshed when only
        /// the fee moves. For example, MaxFee 0.05 becomes invalid once Fee is raised to 0.10.
        /// </summary>
        private void OnFeeChanged()
        {
            Validate(nameof(MaxFee));
        }

        private void OnPotChanged()
        {
            Validate(nameof(Fee));
        }

        /// <summary>
        /// Receives the newly selected pocket and wallet from the currency combo and replaces
        /// MoneyFormat with the provider's format for that pair.
        /// </summary>
        private void SetCurrencyFormat(PocketWallet pocketWallet)
        {
            MoneyFormat = provider.GetWalletFormat(pocketWallet.Pocket, pocketWallet.Wallet);
        }

        public override bool RegistrationRequiredEnabled => false;

        public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_CASHDROP_START;

        public override void Init(ContestSettingBean bean)
        {
            base.Init(bean);
            defaultWalletId = bean.DefaultWalletId;
            wallets = bean.CashTokenWalletCurrencyCodes;
            walletMultipliers =
                new WalletMultipliersDictionary(defaultMultipliers, bean.CashTokenWalletIds);
        }

        /// <summary>
        /// The defaults pass every rule in ValidateProperty: Fee 0.01 is non-zero and not above Pot
        /// 0.02, and MaxFee 0.01 is non-zero and not below Fee. NearestWeekDay takes the first
        /// weekday key, so First() throws if WeekDays is empty.
        /// </summary>
        public override void SetDefault(ContestSettingBean bean)
        {
            Fee = 0.01m;
            MaxFee = 0.01m;
            Pot = 0.02m;
            CurrencyViewModel.SelectWallet(bean.DefaultWalletId);
            PayoutDateType = CashDropPayoutDateType.Immediate;
            NearestWeekDay = WeekDays.First().Key;
        }

        public override void SetParameters(ContestSettingParameters contestSettingParameters)
        {
            // The cast throws InvalidCastException if the host passes parameters of any other
            // contest type.
            var parameters = (CashDropContestSettingParameters)contestSettingParameters;
            Fee = parameters.JackpotFee;
            Pot = parameters.JackpotPartOfPot;
            MaxFee = parameters.JackpotMaxFee;
            CurrencyViewModel.SelectWallet(parameters.JackpotWalletType);
            JackpotTableAccessRuleViewModel.SelectedKey = parameters.TableAccessRule;
            PayoutDateType = parameters.PayoutDateType;
            // Schedule times are loaded only for the schedule that uses them. For Manual or
            // Immediate, NextDayTime, NearestWeekDay and NearestWeekdayTime keep their earlier
            // values. The else branch reads the backing field, which the previous line has just
            // set to the same value.
            if (PayoutDateType == CashDropPayoutDateType.NextDay)
            {
                NextDayTime = parameters.PayoutDayTime;
            }
            else if (payoutDateType == CashDropPayoutDateType.NearestWeekday)
            {
                NearestWeekDay = parameters.PayoutWeekDay;
                NearestWeekdayTime = parameters.PayoutDayTime;
            }
            IsPointsMultipliers = parameters.DifferPayoutByTableStake;
            // The stored multipliers are loaded into the store even when IsPointsMultipliers is
            // false, so they are still there if the flag is switched on later.
            walletMultipliers.SetPointsMultipliers(parameters.PointsMultipliers);

            FilterByNumberOfHands = parameters.FilterByNumberOfHands;
            NumberOfHands = parameters.NumberOfHands;
            FilterByGenerateRake = parameters.FilterByGeneratedRake;
            GenerateRake = parameters.GeneratedRake;
            FilterByPlayerAccessRule = parameters.FilterByPlayerAccessRule;
            FilterByTableAccessRule = parameters.FilterByTableAccessRule;
        }

        /// <summary>
        /// Opens a non-modal form over the current multiplier store, with captions, wallets and the
        /// default wallet. Edits come back only through SaveMultipliersByHighStakes, which replaces
        /// the store's dictionary.
        /// </summary>
        private void OpenMultipliers()
        {
            var bean = new TablesStakeMultipliersBean
            {
                Caption = "Edit table stakes multipliers",
                Description = "Players' prizes will be multiplied according table high stake",
                CurrencyCaption = "Table's currency",
                ThresholdColumnCaption = "Table high stake",
                MultiplierColumnCaption = "Prize multiplier",
                WalletMultipliersDictionary = walletMultipliers.Dictionary,
                EnableFractionalMultiplier = true,
                EnableZeroMultiplier = true,
                Wallets = wallets,
                DefaultWalletId = defaultWalletId,
                Save = SaveMultipliersByHighStakes
            };
            var viewModel = new PointsMultipliersViewModel();
            viewModel.Init(bean);
            var form = new TablesStakeMultipliersForm(viewModel, defaultMultipliers);
            // In read-only mode the form still opens so the multipliers can be viewed, but it is
            // locked.
            if (IsReadOnly)
            {
                form.SetReadonly();
            }
            form.Show();
        }

        /// <summary>
        /// Callback handed to the multiplier form. It swaps in the whole edited dictionary rather
        /// than merging it into the existing one.
        /// </summary>
        private void SaveMultipliersByHighStakes(
            IDictionary<BLBaseGUID, PointsMultipliers> multipliersByHighStakes)
        {
            walletMultipliers.Dictionary = multipliersByHighStakes;
        }

        public override ContestSettingParameters Save()
        {
            // Disabled filters are written with zero values, for example NumberOfHands becomes 0
            // when FilterByNumberOfHands is off. An access-rule filter counts as on only when its
            // checkbox is set and a rule is actually selected.
            var parameters = new CashDropContestSettingParameters
            {
                JackpotFee = Fee,
                JackpotPartOfPot = Pot,
                JackpotMaxFee = MaxFee,
                JackpotWalletType = CurrencyViewModel.Wallet,
                TableAccessRule = JackpotTableAccessRuleViewModel.SelectedKey,
                PayoutDateType = PayoutDateType,
                DifferPayoutByTableStake = IsPointsMultipliers,
                FilterByNumberOfHands = FilterByNumberOfHands,
                NumberOfHands = FilterByNumberOfHands ? NumberOfHands : 0,
                FilterByGeneratedRake = FilterByGenerateRake,
                GeneratedRake = FilterByGenerateRake ? GenerateRake : 0,
                FilterByPlayerAccessRule = FilterByPlayerAccessRule && AccessRulesViewModel.SelectedKey != null,
                FilterByTableAccessRule = FilterByTableAccessRule && JackpotTableAccessRuleViewModel.SelectedKey != null
            };
            // As in SetParameters, only the active schedule's day and time are copied; Manual and
            // Immediate leave these fields unset.
            if (PayoutDateType == CashDropPayoutDateType.NextDay)
            {
                parameters.PayoutDayTime = NextDayTime;
            }
            else if (payoutDateType == CashDropPayoutDateType.NearestWeekday)
            {
                parameters.PayoutWeekDay = NearestWeekDay;
                parameters.PayoutDayTime = NearestWeekdayTime;
            }
            // Multipliers are written only when per-stake payout is enabled, using one entry per
            // wallet from the store.
            if (IsPointsMultipliers)
            {
                parameters.SetPointsMultipliers(walletMultipliers.Dictionary.Values.ToList());
            }

            // The selections are cleared only after the parameters object has been built, so this
            // step changes just the view models and not the values already captured for saving.
            if (!FilterByPlayerAccessRule)
            {
                AccessRulesViewModel.SelectedKey = null;
            }
            if (!FilterByTableAccessRule)
            {
                JackpotTableAccessRuleViewModel.SelectedKey = null;
            }

            return parameters;
        }

        /// <summary>
        /// Returns every error that applies to the property. For example, Fee 0 with Pot 0.02
        /// yields only the empty-value error, while Fee 0.05 with Pot 0.02 yields the
        /// fee-versus-pot error. Pot is checked only for zero, and any other property name yields
        /// nothing.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Fee):
                    if (Fee == 0)
                    {
                        yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
                    }
                    if (Pot < Fee)
                    {
                        yield return new ValidationError(Resources.CASH_DROP_VALIDATION_FEE_LESS_POT);
                    }
                    break;
                case nameof(Pot) when Pot == 0:
                    yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
                    break;
                case nameof(MaxFee):
                    if (MaxFee == 0)
                    {
                        yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
                    }
                    if (MaxFee < Fee)
                    {
                        yield return new ValidationError(Resources.CASH_DROP_VALIDATION_MAX_FEE_GREATER_FEE);
                    }
                    break;
            }
        }
    }
}
