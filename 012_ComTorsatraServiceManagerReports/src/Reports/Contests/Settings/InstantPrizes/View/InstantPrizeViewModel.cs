/*
 * Holds one optional instant-prize bonus setting and exposes commands to add, view, edit or delete
 * it. Init must run first: it stores the bean, subscribes to the bean's added and edited events,
 * and resets the setting, and that reset already reads the bean. Every assignment to BonusSetting
 * goes through SetInstantPrize, whether it comes from Init, SetBonusSetting, a bean event or
 * DeleteBonus. SetInstantPrize refreshes the added flag and the description and sends an
 * InstantPrizeChangedMessage, which the payment-details view model listens for.
 * GetInstantPrizeAmount turns the setting into money according to its bonus type.
 */
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View
{
    class InstantPrizeViewModel : BaseValidateViewModel
    {
        private BaseViewModel bonusSettingDescription;
        private BonusSettingsBean bean;
        private BLBaseBonusSetting bonusSetting;
        private bool bonusSettingAdded;
        private readonly IMessenger messenger;

        public InstantPrizeViewModel(IMessenger messenger)
        {
            this.messenger = messenger;
            AddBonusCommand = new DelegateCommand(AddBonus);
            ViewBonusCommand = new DelegateCommand(ViewBonus);
            EditBonusCommand = new DelegateCommand(EditBonus);
            DeleteBonusCommand = new DelegateCommand(DeleteBonus);
        }

        public ICommand AddBonusCommand { get; }

        public ICommand ViewBonusCommand { get; }

        public ICommand EditBonusCommand { get; }

        public ICommand DeleteBonusCommand { get; }

        /// <summary>
        /// The setter has no equality check, so assigning the same value still reruns
        /// SetInstantPrize and sends another message.
        /// </summary>
        public BLBaseBonusSetting BonusSetting
        {
            get => bonusSetting;
            private set
            {
                bonusSetting = value;
                SetInstantPrize(bonusSetting);
            }
        }

        public bool BonusSettingAdded
        {
            get => bonusSettingAdded;
            set => SetPropertyValue(ref bonusSettingAdded, value);
        }

        public BaseViewModel BonusSettingDescription
        {
            get => bonusSettingDescription;
            private set => SetPropertyValue(ref bonusSettingDescription, value);
        }

        public void Init(BonusSettingsBean bean)
        {
            this.bean = bean;
            this.bean.BonusSettingAdded += BonusSettingEdited;
            // The added and edited events go to the same handler, because either one simply
            // replaces the shown setting.
            this.bean.BonusSettingEdited += BonusSettingEdited;
            // Resetting to null passes through SetInstantPrize, which reads
            // bean.BonusSettingsData, so the bean must be stored before this line.
            BonusSetting = null;
        }

        public void SetBonusSetting(BLBaseBonusSetting bonusSetting)
        {
            BonusSetting = bonusSetting;
        }

        private void BonusSettingEdited(BLBaseBonusSetting bonusSetting)
        {
            BonusSetting = bonusSetting;
        }

        private void SetInstantPrize(BLBaseBonusSetting bonusSetting)
        {
            BonusSettingAdded = bonusSetting != null;
            BonusSettingDescription = BonusSettingDescriptionViewModelFactory.GetViewModel(bonusSetting, bean.BonusSettingsData);
            messenger.Send(new InstantPrizeChangedMessage(bonusSetting));
        }

        /// <summary>
        /// Returns zero when there is no setting or when its type matches none of the three type
        /// ids. Otherwise it casts to the subtype for that id and reads its value. For example, a
        /// flat-amount setting yields its Amount, or default Money when Amount is null.
        /// </summary>
        public Money GetInstantPrizeAmount()
        {
            if (BonusSetting == null)
            {
                return Money.ZERO;
            }

            var type = BonusSetting.BonusType;
            var id = bean.BonusSettingTypes;

            if (type.Equals(id.FlatAmount))
            {
                return ((BLBaseAmountBonusSetting)BonusSetting).Amount.GetValueOrDefault();
            }

            if (type.Equals(id.TicketToSettings))
            {
                return ((BLTicketBonusSetting)BonusSetting).TournamentSettingsShortInfo.TotalCost;
            }

            if (type.Equals(id.TicketToTournament))
            {
                return ((BLSpecificTicketBonusSetting)BonusSetting).TournamentShortInfo.TotalCost;
            }

            return Money.ZERO;
        }

        private void AddBonus()
        {
            // The bean's delegates are optional; when one is unset, the ?. makes the command do
            // nothing.
            bean.Add?.Invoke(null);
        }

        private void ViewBonus()
        {
            bean.View?.Invoke(BonusSetting, null);
        }

        private void EditBonus()
        {
            bean.Edit?.Invoke(BonusSetting, null);
        }

        private void DeleteBonus()
        {
            BonusSetting = null;
            messenger.Send(new InstantPrizeChangedMessage(null));
        }
    }
}
