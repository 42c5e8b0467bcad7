/*
 * Edits the automatic action taken on random prizes: whether one is on, which action it is, and a
 * count of periods. SetSettings maps the model onto these fields and treats the Nothing action as
 * disabled. GetSettings builds the model back from the fields. Validation requires a positive
 * count while the action is enabled.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse.ViewModel
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;
    using DevExpress.Mvvm;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using UIComponents.WPF;
    using UIComponents.WPF.Items;
    using Common;
    using Helpers;
    using UIComponents.WPF.Validation;
    using BizLogic;

    internal class RandomPrizeSettingsViewModel : BaseValidateViewModel
    {
        private readonly BonusRewardSettingsData data;

        private RandomPrizeAutomaticAction action;
        private int count;
        private bool isEnabled;
        private BLBaseGUID period;

        public RandomPrizeSettingsViewModel(BonusRewardSettingsData data)
        {
            this.data = data;
            // Nothing is left out of the choices because IsEnabled being false stands for it.
            var actions = new Dictionary<RandomPrizeAutomaticAction, string>
            {
                { RandomPrizeAutomaticAction.Unseal, "unsealed" },
                { RandomPrizeAutomaticAction.Cancel, "canceled" },
            };

            this.ActionList = ComboUtils.GetItemViewModels(actions);
            this.PeriodList = ComboUtils.GetGuidItemViewModels(data.Periods);
            // Defaults the period to the first key of data.Periods, so that dictionary needs at
            // least one entry or First throws.
            this.Period = data.Periods.Keys.First();
            this.OpenHelpPageCommand = new DelegateCommand(this.OpenHelpPage);
        }

        public bool IsEnabled
        {
            get => this.isEnabled;
            set => this.SetPropertyValue(ref this.isEnabled, value);
        }

        public ICollection<ItemViewModel<RandomPrizeAutomaticAction>> ActionList { get; }

        public RandomPrizeAutomaticAction Action
        {
            get => this.action;
            set => this.SetPropertyValue(ref this.action, value);
        }

        public int Count
        {
            get => this.count;
            set => this.SetPropertyValue(ref this.count, value);
        }

        public ICollection<GuidItemViewModel> PeriodList { get; }

        public BLBaseGUID Period
        {
            get => this.period;
            set => this.SetPropertyValue(ref this.period, value);
        }

        public ICommand OpenHelpPageCommand { get; }

        /// <summary>
        /// When the loaded action is Nothing, the method returns early, so Action, Count and Period
        /// keep their current values, and Period stays on the first period from the constructor.
        /// Example: loading Cancel with count 3 sets IsEnabled true, Action Cancel and Count 3.
        /// </summary>
        public void SetSettings(RandomPrizeSettings settings)
        {
            this.IsEnabled = settings.AutomaticAction != RandomPrizeAutomaticAction.Nothing;

            if (!this.IsEnabled)
            {
                return;
            }

            this.Action = settings.AutomaticAction;
            this.Count = settings.AutomaticActionPeriodCount;
            this.Period = settings.AutomaticActionPeriod;
        }

        /// <summary>
        /// While disabled, only AutomaticAction is set, to Nothing. The count and period are left
        /// unset, so the user's edits to them are not sent.
        /// </summary>
        public RandomPrizeSettings GetSettings()
        {
            return this.IsEnabled
                ? new RandomPrizeSettings
                {
                    AutomaticAction = this.Action,
                    AutomaticActionPeriodCount = this.Count,
                    AutomaticActionPeriod = this.Period,
                }
                : new RandomPrizeSettings
                {
                    AutomaticAction = RandomPrizeAutomaticAction.Nothing,
                };
        }

        /// <summary>
        /// Count is checked only while the action is enabled, so a count of zero is accepted when
        /// it is off. Example: enabled with Count 0 yields "Value must be positive".
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(this.Count) &&
                this.IsEnabled &&
                this.Count <= 0)
            {
                yield return new ValidationError("Value must be positive");
            }
        }
        
        private void OpenHelpPage()
        {
            WebDocPages.DOCS_URL_PROMO_BONUS_RANDOM_PRIZE_SETTINGS.Open(this.data.WebDocPageUrl);
        }
    }
}
