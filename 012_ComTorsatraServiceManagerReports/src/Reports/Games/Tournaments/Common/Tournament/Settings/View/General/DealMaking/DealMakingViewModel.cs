/*
 * Edits a tournament's deal-making option, which holds three deal-type flags and two timeouts, and
 * copies them to and from tournamentSetting.DealMakingSettings. Through the messenger it learns
 * the selected wallet and the payout table type and turns each into a flag (play money, not
 * cash-by-place); validation reports either flag as an error while it is true. Base-class hook
 * overrides handle the lifecycle. Load shows the option only when the feature is enabled, and
 * InitCheckedOption reads the stored settings. SaveInternal writes the edited values back, while
 * Reset clears them.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.BuyIn;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.DealMaking
{
    internal class DealMakingViewModel : BaseTournamentSettingOptionViewModel
    {
        /// <summary>
        /// One flag per deal type. More than one can be true at once, because nothing here clears
        /// the others when one is set.
        /// </summary>
        private bool dealTypeICM;
        private bool dealTypeEqual;
        private bool dealTypeByPlaces;
        private int makeDealTimeoutMinutes;
        private int proposedDealTimeoutSeconds;
        /// <summary>
        /// Set from the last WalletChangedMessage. It is true only when the wallet is found in
        /// bean.Wallets and carries the PlayMoney attribute.
        /// </summary>
        private bool isPlayMoney;
        /// <summary>
        /// Set from the last PayoutTableChangedMessage. A null payout type leaves it false.
        /// </summary>
        private bool isNotCashByPlacePayoutTableType;

        public DealMakingViewModel(IMessenger messenger) : base(TounamentSettingOptionType.DealMaking)
        {
            ClickDealTypeIcmCommand = new DelegateCommand(OnClickDealTypeIcm);
            ClickDealTypeEqualCommand = new DelegateCommand(OnClickDealTypeEqual);
            ClickDealTypeByPlacesCommand = new DelegateCommand(OnClickDealTypeByPlaces);

            // Without these registrations, IsPlayMoney and IsNotCashByPlacePayoutTableType would
            // stay false and their validation errors could never appear.
            messenger.Register<WalletChangedMessage>(this, OnWalletChanged);
            messenger.Register<PayoutTableChangedMessage>(this, OnPayoutTableChanged);
        }

        public ICommand ClickDealTypeIcmCommand { get; }
        public ICommand ClickDealTypeEqualCommand { get; }
        public ICommand ClickDealTypeByPlacesCommand { get; }

        public bool DealTypeIcm
        {
            get { return dealTypeICM; }
            set { SetPropertyValue(ref dealTypeICM, value); }
        }

        public bool DealTypeEqual
        {
            get { return dealTypeEqual; }
            set { SetPropertyValue(ref dealTypeEqual, value); }
        }

        public bool DealTypeByPlaces
        {
            get { return dealTypeByPlaces; }
            set { SetPropertyValue(ref dealTypeByPlaces, value); }
        }

        public int MakeDealTimeoutMinutes
        {
            get { return makeDealTimeoutMinutes; }
            set { SetPropertyValue(ref makeDealTimeoutMinutes, value); }
        }

        public int ProposedDealTimeoutSeconds
        {
            get { return proposedDealTimeoutSeconds; }
            set { SetPropertyValue(ref proposedDealTimeoutSeconds, value); }
        }

        public bool IsPlayMoney
        {
            get { return isPlayMoney; }
            set { SetPropertyValue(ref isPlayMoney, value); }
        }

        public bool IsNotCashByPlacePayoutTableType
        {
            get { return isNotCashByPlacePayoutTableType; }
            set { SetPropertyValue(ref isNotCashByPlacePayoutTableType, value); }
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_DEAL_START;

        /// <summary>
        /// Reads through tournamentSetting on each access, so it always reflects the setting object
        /// currently held by the base class.
        /// </summary>
        private BLDealMakingSettings DealMakingSettings => tournamentSetting.DealMakingSettings;

        /// <summary>
        /// True when all three deal-type flags are false.
        /// </summary>
        private bool NoOneDealTypeChecked => !DealTypeIcm && !DealTypeEqual && !DealTypeByPlaces;

        /// <summary>
        /// If a click leaves no deal type checked, the clicked type is set back to true, so one
        /// type stays selected. Example: only Equal is checked and the user clears it;
        /// NoOneDealTypeChecked is then true, so DealTypeEqual becomes true again.
        /// </summary>
        private void OnClickDealTypeEqual()
        {
            if (NoOneDealTypeChecked) DealTypeEqual = true;
        }

        private void OnClickDealTypeIcm()
        {
            if (NoOneDealTypeChecked) DealTypeIcm = true;
        }

        private void OnClickDealTypeByPlaces()
        {
            if (NoOneDealTypeChecked) DealTypeByPlaces = true;
        }

        private void OnWalletChanged(WalletChangedMessage message)
        {
            var pocketWallet = message.PocketWallet;
            // bean.Wallets is looked up by the pocket wallet's Wallet key. A null pocket wallet
            // skips the lookup and gives a null wallet.
            var wallet = pocketWallet != null ? bean.Wallets[pocketWallet.Wallet] : null;

            IsPlayMoney = wallet != null && wallet.WalletAttribute.HasFlag(WalletAttribute.PlayMoney);
            // Revalidates immediately, so the play-money error shows or clears as soon as the
            // wallet changes.
            Validate(nameof(IsPlayMoney));
        }

        private void OnPayoutTableChanged(PayoutTableChangedMessage message)
        {
            var payoutTableType = message.PayoutTableType;

            // True for any payout type other than CashByPlace. A null type counts as false, so no
            // error is raised before a table is chosen.
            IsNotCashByPlacePayoutTableType =
                payoutTableType != null && !payoutTableType.Equals(bean.PayoutStructureTypes.CashByPlace);
            Validate(nameof(IsNotCashByPlacePayoutTableType));
        }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);

            // The option is shown only when the bean's deal-making feature flag is enabled.
            Show(bean.DealMakingFeatureEnabled);
        }

        /// <summary>
        /// The defaults leave the option unchecked with ICM selected and both timeouts at 30, which
        /// pass the minimum-of-10 checks.
        /// </summary>
        public override void SetDefault()
        {
            OptionChecked = false;
            DealTypeIcm = true;
            DealTypeEqual = false;
            DealTypeByPlaces = false;
            MakeDealTimeoutMinutes = 30;
            ProposedDealTimeoutSeconds = 30;
        }

        /// <summary>
        /// Toggling the option refreshes the two message-driven validations, so their errors follow
        /// the option's checked state.
        /// </summary>
        protected override void OnCheckOption(bool optionChecked)
        {
            Validate(nameof(IsPlayMoney));
            Validate(nameof(IsNotCashByPlacePayoutTableType));
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return DealMakingSettings.Enabled;
        }

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            DealTypeIcm = DealMakingSettings.Icm;
            DealTypeEqual = DealMakingSettings.Equal;
            DealTypeByPlaces = DealMakingSettings.ByPlaces;
            MakeDealTimeoutMinutes = DealMakingSettings.MakeDealTimeoutMinutes;
            ProposedDealTimeoutSeconds = DealMakingSettings.ProposedDealTimeoutSeconds;
        }

        /// <summary>
        /// Always marks deal making as enabled along with the edited values. Reset is the
        /// counterpart and sets every field to false or 0.
        /// </summary>
        protected override void SaveInternal()
        {
            DealMakingSettings.Enabled = true;
            DealMakingSettings.Icm = DealTypeIcm;
            DealMakingSettings.Equal = DealTypeEqual;
            DealMakingSettings.ByPlaces = DealTypeByPlaces;
            DealMakingSettings.MakeDealTimeoutMinutes = MakeDealTimeoutMinutes;
            DealMakingSettings.ProposedDealTimeoutSeconds = ProposedDealTimeoutSeconds;
        }

        protected override void Reset()
        {
            DealMakingSettings.Enabled = false;
            DealMakingSettings.Icm = false;
            DealMakingSettings.Equal = false;
            DealMakingSettings.ByPlaces = false;
            DealMakingSettings.MakeDealTimeoutMinutes = 0;
            DealMakingSettings.ProposedDealTimeoutSeconds = 0;
        }

        /// <summary>
        /// Each timeout fails below 10, so 10 passes and 9 fails. IsPlayMoney and
        /// IsNotCashByPlacePayoutTableType fail whenever they are true. Any other property name
        /// yields no errors.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidatePropertyCheckedOption(string property)
        {
            switch (property)
            {
                case nameof(MakeDealTimeoutMinutes):
                    if (MakeDealTimeoutMinutes < 10)
                        yield return new ValidationError(Resources.MAKE_DEAL_TIMEOUT_CANT_BE_LESS_THAN);
                    break;
                case nameof(ProposedDealTimeoutSeconds):
                    if (ProposedDealTimeoutSeconds < 10)
                        yield return new ValidationError(Resources.PROPOSED_DEAL_TIMEOUT_CANT_BE_LESS_THAN);
                    break;
                case nameof(IsPlayMoney):
                    if (IsPlayMoney)
                    {
                        yield return new ValidationError("'Deal making' cannot be enabled for Play Money tournaments");
                    }
                    break;
                case nameof(IsNotCashByPlacePayoutTableType):
                    if (IsNotCashByPlacePayoutTableType)
                    {
                        yield return new ValidationError(
                            "The deal is available only for 'Cash by place' payout table");
                    }
                    break;
            }
        }
    }
}
