/*
 * Shared base for the single and multiple knockout options. The constructor turns the option type
 * into IsSingleKnockout and throws for any other type. The base holds the common knockout percent,
 * its tooltip, the default values, the shared visibility and reset, and the 1–100 range rule.
 * Subclasses decide when the option counts as checked, which knockout type they save, and which
 * messages they exchange.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using IMessenger = DevExpress.Mvvm.IMessenger;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Knockout
{
    internal abstract class KnockoutViewModel : BaseTournamentSettingOptionViewModel
    {
        #region Constants

        /// <summary>
        /// The allowed percent range is 1 to 100 inclusive; 100 is also the value SetDefault
        /// assigns.
        /// </summary>
        private const int MIN_KNOCKOUT_PERCENT = 1;
        private const int MAX_KNOCKOUT_PERCENT = 100;

        #endregion

        #region Constructor


        #region Members

        private int knockoutPercent;
        private string knockoutPercentTooltip;

        #endregion

        protected KnockoutViewModel(TounamentSettingOptionType optionType)
            : base(optionType)
        {
            // Only SingleKnockout and MultipleKnockout are accepted; any other option type throws
            // TorsatraException during construction.
            switch (optionType)
            {
                case TounamentSettingOptionType.SingleKnockout:
                    IsSingleKnockout = true;
                    break;

                case TounamentSettingOptionType.MultipleKnockout:
                    IsSingleKnockout = false;
                    break;

                default:
                    throw new TorsatraException($"Unsupported option type: {optionType}");
            }

            // The command only recomputes the tooltip from the current KnockoutPercent; it does
            // not validate or save.
            ChangeKnockoutPercentCommand = new DelegateCommand(OnChangeKnockoutPercent);
        }

        #endregion

        #region Properties

        public DelegateCommand ChangeKnockoutPercentCommand { get; }

        public bool IsSingleKnockout { get; }

        public string KnockoutPercentTooltip
        {
            get { return knockoutPercentTooltip; }
            set { SetPropertyValue(ref knockoutPercentTooltip, value); }
        }

        public int KnockoutPercent
        {
            get { return knockoutPercent; }
            set { SetPropertyValue(ref knockoutPercent, value); }
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_KNOCKOUT_START;

        #endregion

        #region Private methods

        private void OnChangeKnockoutPercent()
        {
            // For example, 70 gives "30% goes to increase bounty", while 100 or more gives a null
            // tooltip. Values below 1 still produce text, such as 0 giving "100%".
            KnockoutPercentTooltip = KnockoutPercent < MAX_KNOCKOUT_PERCENT
                ? $"{MAX_KNOCKOUT_PERCENT - KnockoutPercent}% goes to increase bounty"
                : null;
        }

        #endregion

        #region Protected methods

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);

            // Runs after base.Load, and the option is shown only when the bean enables knockout.
            Show(bean.EnableKnockout);
        }

        public override void SetDefault()
        {
            OptionChecked = false;
            KnockoutPercent = MAX_KNOCKOUT_PERCENT;
        }

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            KnockoutPercent = tournamentSetting.KnockoutPercent;
        }

        protected override void Reset()
        {
            // Both subclasses share this reset, which turns knockout off entirely rather than
            // clearing one type.
            tournamentSetting.DisableKnockout();
        }

        protected override IEnumerable<ValidationError> ValidatePropertyCheckedOption(string property)
        {
            if (property == nameof(KnockoutPercent))
            {
                // Both bounds are inclusive: 1 and 100 pass, while 0 and 101 fail.
                if (KnockoutPercent < MIN_KNOCKOUT_PERCENT || KnockoutPercent > MAX_KNOCKOUT_PERCENT)
                {
                    yield return new ValidationError(
                        $"Knockout Percent must be between {MIN_KNOCKOUT_PERCENT} and {MAX_KNOCKOUT_PERCENT}", false);
                }
            }
        }

        #endregion
    }
}
