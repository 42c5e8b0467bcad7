/*
 * The flipout option is a single on/off flag stored directly in tournamentSetting.Flipout, with no
 * further fields. It reacts to OptionEnabledMessage and to all-in-or-fold checked messages through
 * base handlers. Whenever its own checkbox toggles, it publishes FlipoutOptionCheckedMessage.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.AllInOrFold;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Flipout
{
    internal class FlipoutViewModel : BasePokerTournamentSettingOptionViewModel
    {
        private readonly IMessenger messenger;

        public FlipoutViewModel(IMessenger messenger) : base(TounamentSettingOptionType.Flipout)
        {
            this.messenger = messenger;

            messenger.Register<OptionEnabledMessage>(this, OnOptionEnabledMessage);
            messenger.Register<AllInOrFoldOptionCheckedMessage>(this, OnOptionCheckedMessage);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_FLIPOUT;

        /// <summary>
        /// Save writes the checked state, Reset clears it to false, and the default is unchecked.
        /// </summary>
        protected override void SaveInternal()
        {
            tournamentSetting.Flipout = OptionChecked;
        }

        protected override void Reset()
        {
            tournamentSetting.Flipout = false;
        }

        public override void SetDefault()
        {
            OptionChecked = false;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            return tournamentSetting.Flipout;
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            messenger.Send(new FlipoutOptionCheckedMessage(optionChecked));
        }
    }
}
