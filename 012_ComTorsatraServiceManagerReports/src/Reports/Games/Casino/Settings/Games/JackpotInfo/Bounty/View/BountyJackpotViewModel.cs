/*
 * Shared base for the create and edit bounty jackpot forms. It holds the bound name, wallet,
 * amounts, chance to win, prizes and per-wallet payouts, and validates them. The constructor
 * builds the wallet list from the external wallets, sorted by a comparer seeded with the default
 * wallet, and selects that default. Subclasses push a BountyJackpotSettings into the form with
 * SetJackpotSettings and read the properties back to build new settings when saving. Setters chain
 * updates: a new wallet or initial amount refreshes the tooltip, and a new current amount
 * revalidates the initial amount.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletComparer;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty.View
{
    internal abstract class BountyJackpotViewModel : AsyncSaveViewModel
    {
        protected readonly SessionContext context;
        protected readonly JackpotRepository repository;
        /// <summary>
        /// Maps wallet GUIDs to short names; the tooltip looks up the selected wallet here.
        /// </summary>
        private readonly IDictionary<BLBaseGUID, string> walletShortNames;

        private string name;
        private BLBaseGUID wallet;
        private decimal currentAmount;
        private decimal initialAmount;
        private decimal chanceToWin;
        private ObservableCollection<PayoutsViewModel> payoutsViewModels;

        protected BountyJackpotViewModel(OperationType operationType, SessionContext context,
                                         JackpotRepository repository)
        {
            this.context = context;
            this.repository = repository;

            OperationType = operationType;

            var currentWalletId = context.SessionData.Options.DefaultWalletId;
            var comparer = new WalletComparer(currentWalletId);
            walletShortNames = context.SessionData.GetWalletTypes(WalletAttribute.External)
                                      .Values
                                      .OrderBy(wallet => new WalletParameters(wallet.Guid, wallet.ShortName, true),
                                               comparer)
                                      .ToDictionary(wallet => wallet.Guid, wallet => wallet.ShortName);
            WalletList = ComboUtils.GetGuidItemViewModels(walletShortNames);
            // walletShortNames is filled before the wallet is set, because the setter announces
            // the tooltip that reads it.
            Wallet = currentWalletId;

            PrizesViewModel = new PrizesViewModel();

            OpenDocCommand = new DelegateCommand(() => WebDocPages.DOCS_URL_BOUNTY_JACKPOT.Open(context.WebDocPageUrl));
        }

        public OperationType OperationType { get; }

        public bool IsEditMode => OperationType == OperationType.Edit;

        public string Name
        {
            get => name;
            set => SetPropertyValue(ref name, value, nameof(Name));
        }

        public ObservableCollection<GuidItemViewModel> WalletList { get; }

        public BLBaseGUID Wallet
        {
            get => wallet;
            set
            {
                if (SetPropertyValue(ref wallet, value, nameof(Wallet)))
                {
                    // The tooltip text includes the wallet's short name, so it has to be refreshed
                    // when the wallet changes.
                    OnPropertyChanged(nameof(InitialAmountTooltip));
                }
            }
        }

        public decimal CurrentAmount
        {
            get => currentAmount;
            set
            {
                if (SetPropertyValue(ref currentAmount, value, nameof(CurrentAmount)))
                {
                    // The initial-amount warning compares against CurrentAmount, so it has to be
                    // re-evaluated here.
                    Validate(nameof(InitialAmount));
                }
            }
        }

        public decimal InitialAmount
        {
            get => initialAmount;
            set
            {
                if (SetPropertyValue(ref initialAmount, value, nameof(InitialAmount)))
                {
                    OnPropertyChanged(nameof(InitialAmountTooltip));
                }
            }
        }

        public string InitialAmountTooltip
        {
            get
            {
                // The name is looked up only when the amount is positive. An amount of 50 with
                // short name X gives "50 X"; 0 or less gives the generic text.
                var walletName = InitialAmount > 0
                                         ? $"{InitialAmount} {walletShortNames[Wallet]}"
                                         : "initial amount";
                return $"If jackpot is less than {walletName} system will automatically add money to jackpot";
            }
        }

        public decimal ChanceToWin
        {
            get => chanceToWin;
            set => SetPropertyValue(ref chanceToWin, value, nameof(ChanceToWin));
        }

        public PrizesViewModel PrizesViewModel { get; }

        public ObservableCollection<PayoutsViewModel> PayoutsViewModels
        {
            get => payoutsViewModels;
            // The collection is replaced as a whole, never changed in place, so bindings get one
            // change notification.
            private set => SetPropertyValue(ref payoutsViewModels, value, nameof(PayoutsViewModels));
        }

        public ICommand OpenDocCommand { get; }

        protected void SetJackpotSettings(BountyJackpotSettings settings)
        {
            ChanceToWin = settings.ChanceToWinJackpotPercent;
            PrizesViewModel.Prizes = settings.Prizes;
            // One row per buy-in setting. Both settings constructors cover every external wallet,
            // so each such wallet gets a row.
            var payouts = settings.BuyinSettings.Select(setting => new PayoutsViewModel(setting, context));
            PayoutsViewModels = new ObservableCollection<PayoutsViewModel>(payouts);
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Name) && string.IsNullOrEmpty(Name))
            {
                yield return new ValidationError("Value can't be empty", false);
            }

            // Raised only when editing, as a warning rather than an error.
            if (propertyName == nameof(InitialAmount) && IsEditMode && InitialAmount > CurrentAmount)
            {
                yield return new ValidationError(ErrorType.Warning,
                                                 "The min amount is higher than the current amount.\nWhen the jackpot is drawn, the current amount will be increased to the minimum",
                                                 false, false);
            }

            if (propertyName == nameof(ChanceToWin))
            {
                var chanceToWin = ChanceToWin;
                // Same (0, 100] range that the settings constructor enforces, so a bad value is
                // flagged before Save would throw.
                if (chanceToWin <= 0M || chanceToWin > 100M)
                {
                    yield return new ValidationError("Value must be positive and less than or equal to 100", false);
                }
            }
        }
    }
}
