/*
 * Backs the time-limited option of the tournament settings form: the number of levels, the message
 * shown to players at the end, and whether buy-ins move to the house. A shared messenger links it
 * to other options. Payout-table messages decide whether the buy-in choice is shown, and shootout
 * messages go to the base option handler. Checking the option or changing the level count
 * broadcasts the levels together with the checked state. The protected overrides load from, save
 * to and clear a tournament setting, and they write the buy-in choice only while it is visible.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.Reports.Common.GUI.EditTextDialog;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.TimeLimited
{
    internal class TimeLimitedViewModel : BaseTournamentSettingOptionViewModel
    {
        private readonly IMessenger messenger;

        private EditTextDialogService EditTextDialogService { get; }

        /// <summary>
        /// Caption of the edit dialog for the finish message.
        /// </summary>
        private const string DIALOG_CAPTION = "Message to players when tournament is finished";

        private int timeLimitedLevels;
        private bool buyinsMovedToHouseVisible;
        private bool buyInsMovedToHouse;

        public TimeLimitedViewModel(IMessenger messenger, EditTextDialogService editTextDialogService)
            : base(TounamentSettingOptionType.TimeLimited)
        {
            this.messenger = messenger;
            EditTextDialogService = editTextDialogService;

            // Commands bound from the view; each maps to one private handler below.
            this.EditMessageCommand = new DelegateCommand(OnEditMessage);
            this.BuyinsMovedChangedCommand = new DelegateCommand(OnBuyInsMovedChanged);
            this.TimeLimitedLevelsChangedCommand = new DelegateCommand(OnTimeLimitedLevelsChanged);
            // Payout messages toggle whether the buy-in choice is visible, and shootout checks
            // feed the base option handler.
            messenger.Register<PayoutTableChangedMessage>(this, OnPayoutTableChanged);
            messenger.Register<ShootoutCheckedMessage>(this, OnOptionCheckedMessage);
        }

        public ICommand EditMessageCommand { get; }

        public ICommand BuyinsMovedChangedCommand { get; }

        public ICommand TimeLimitedLevelsChangedCommand { get; }

        /// <summary>
        /// Not bound to the view; it changes only through the edit dialog, SetDefault or
        /// InitCheckedOption.
        /// </summary>
        private string TimeLimitedFinishedMessage { get; set; }

        public int TimeLimitedLevels
        {
            get { return this.timeLimitedLevels; }
            set { SetPropertyValue(ref this.timeLimitedLevels, value); }
        }

        public bool BuyinsMovedToHouseVisible
        {
            get { return buyinsMovedToHouseVisible; }
            set { SetPropertyValue(ref buyinsMovedToHouseVisible, value); }
        }

        public bool BuyInsMovedToHouse
        {
            get { return buyInsMovedToHouse; }
            set { SetPropertyValue(ref buyInsMovedToHouse, value); }
        }

        protected override Helpers.WebDocPage DocPage => Helpers.WebDocPages.DOCS_URL_TOURNEY_MULTI_START_TIME_LIMITED;

        private Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLPayoutStructureTypes PayoutStructureTypes => this.bean.PayoutStructureTypes;

        private void OnPayoutTableChanged(PayoutTableChangedMessage message)
        {
            var payoutTableType = message.PayoutTableType;
            // The buy-in choice is shown only for the bean's TicketsForSurviving payout structure.
            // Any other type hides it, which also stops SaveInternal and Reset from touching
            // PrizePoolUsage.
            BuyinsMovedToHouseVisible = payoutTableType.Equals(PayoutStructureTypes.TicketsForSurviving);
        }

        private void OnBuyInsMovedChanged()
        {
            // Flips the flag on each invocation, so the bound control must fire the command
            // exactly once per click.
            this.BuyInsMovedToHouse = !this.BuyInsMovedToHouse;
        }

        private void OnEditMessage()
        {
            // Passes the caption, 500 and the current text to the dialog; a null result leaves the
            // stored message unchanged.
            var message = EditTextDialogService.Show(DIALOG_CAPTION, 500, this.TimeLimitedFinishedMessage);
            if (message != null)
            {
                this.TimeLimitedFinishedMessage = message;
            }
        }

        private void OnTimeLimitedLevelsChanged()
        {
            SendTimeLimitedLevelsChangedMessage();
        }

        private void SendTimeLimitedLevelsChangedMessage()
        {
            messenger.Send(new TimeLimitedLevelsChangedMessage(TimeLimitedLevels, this.OptionChecked));
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            messenger.Send(new TimeLimitedOptionCheckedMessage(optionChecked));
            // Also sends the level count, so listeners get the levels together with the checked
            // state. For example, with 3 levels, unchecking sends a checked-false message and then
            // a levels message carrying 3 and the current OptionChecked.
            SendTimeLimitedLevelsChangedMessage();
        }

        public override void Load(Poker.Settings.Common.TournamentSettingsBean bean)
        {
            base.Load(bean);
            Show(bean.TimeBasedTournamentFeatureEnabled);
        }

        public override void SetDefault()
        {
            this.OptionChecked = false;
            // Three levels is the starting duration, since a value of zero fails validation.
            this.TimeLimitedLevels = 3;
            this.TimeLimitedFinishedMessage = Com.Torsatra.ServiceManager.Reports.Properties.Resources.TIME_LIMITED_FINISHED_MESSAGE;
            this.BuyInsMovedToHouse = false;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting) {
            return tournamentSetting.TimeLimited;
        }

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            this.TimeLimitedLevels = tournamentSetting.TimeLimitedLevels;
            this.TimeLimitedFinishedMessage = tournamentSetting.TimeLimitedFinishedMessage;
            // True only when the choice is visible and the setting uses the House prize pool, so a
            // payout-table message must set visibility before loading.
            this.BuyInsMovedToHouse = BuyinsMovedToHouseVisible && tournamentSetting.PrizePoolUsage == TournamentPrizePoolUsageType.House;
        }

        protected override void SaveInternal()
        {
            this.tournamentSetting.TimeLimited = true;
            this.tournamentSetting.TimeLimitedLevels = this.TimeLimitedLevels;
            this.tournamentSetting.TimeLimitedFinishedMessage = this.TimeLimitedFinishedMessage;
            // While the choice is hidden, PrizePoolUsage is left as it was; when it is visible,
            // the value is House if the flag is on and TargetTournament otherwise.
            if (BuyinsMovedToHouseVisible)
            {
                this.tournamentSetting.PrizePoolUsage = BuyInsMovedToHouse ? TournamentPrizePoolUsageType.House : TournamentPrizePoolUsageType.TargetTournament;
            }
        }

        protected override void Reset()
        {
            this.tournamentSetting.TimeLimited = false;
            this.tournamentSetting.TimeLimitedLevels = 0;
            this.tournamentSetting.TimeLimitedFinishedMessage = null;
            // Clearing returns PrizePoolUsage to TargetTournament only when the buy-in choice is
            // visible.
            if  (this.BuyinsMovedToHouseVisible)
            {
                this.tournamentSetting.PrizePoolUsage = TournamentPrizePoolUsageType.TargetTournament;
            }
        }

        protected override IEnumerable<UIComponents.WPF.Validation.ValidationError> ValidatePropertyCheckedOption(string property)
        {
            // Only the TimeLimitedLevels property is checked: a value of 0 yields one error, and
            // any other value yields none.
            if (property == nameof(this.TimeLimitedLevels) && TimeLimitedLevels == 0)
            {
                yield return new UIComponents.WPF.Validation.ValidationError(Com.Torsatra.ServiceManager.Reports.Properties.Resources.TOURNAMENT_DURATION_CANNOT_BE_NULL, false);
            }
        }
    }
}
