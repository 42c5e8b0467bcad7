/*
 * Edits the all-in-or-fold option, stored as the single AllInOrFold flag and broadcast as
 * AllInOrFoldOptionCheckedMessage when its check state changes. OptionEnabledMessage and
 * FlipoutOptionCheckedMessage go to base-class handlers.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Flipout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.AllInOrFold
{
    class AllInOrFoldViewModel : BasePokerTournamentSettingOptionViewModel
    {
        private readonly IMessenger messenger;
        public AllInOrFoldViewModel(IMessenger messenger) : base(TounamentSettingOptionType.AllInOrFold)
        {
            this.messenger = messenger;
            messenger.Register<OptionEnabledMessage>(this, OnOptionEnabledMessage);
            messenger.Register<FlipoutOptionCheckedMessage>(this, OnOptionCheckedMessage);
        }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_ALL_IN_OR_FOLD;

        /// <summary>
        /// Writes the current check state as the flag, while Reset forces it to false.
        /// </summary>
        protected override void SaveInternal()
        {
            tournamentSetting.AllInOrFold = OptionChecked;
        }

        protected override void Reset()
        {
            tournamentSetting.AllInOrFold = false;
        }

        public override void SetDefault()
        {
            OptionChecked = false;
        }

        /// <summary>
        /// The option starts checked exactly when the stored flag is set.
        /// </summary>
        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting) => tournamentSetting.AllInOrFold;

        /// <summary>
        /// Sent for both values of optionChecked, so listeners learn of unchecking as well as
        /// checking.
        /// </summary>
        protected override void OnCheckOption(bool optionChecked)
        {
            messenger.Send(new AllInOrFoldOptionCheckedMessage(optionChecked));
        }
    }
}
