/*
 * The re-entry option allows entry counts from 2 to 99, defaults to 3, and saves as the ReEntry
 * entry type. It listens for MultiEntryCheckedMessage and announces its own toggles with
 * ReEntryCheckedMessage, which MultiEntryViewModel listens for. Unlike multi-entry, a change to
 * the count sends no message.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries
{
    internal class ReEntryViewModel : BaseEntriesViewModel
    {
        private readonly IMessenger messenger;

        public ReEntryViewModel(IMessenger messenger) : base(messenger, TounamentSettingOptionType.ReEntry)
        {
            this.messenger = messenger;

            messenger.Register<MultiEntryCheckedMessage>(this, OnOptionCheckedMessage);
        }

        protected override void OnCheckOption(bool optionChecked)
        {
            messenger.Send(new ReEntryCheckedMessage(optionChecked));
        }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);

            EntryCountMax = 99;
        }

        public override void SetDefault()
        {
            OptionChecked = false;
            EntryCount = 3;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            // Checked only when the stored entry type is ReEntry.
            return tournamentSetting.EntryType.Equals(bean.TournamentEntryType.ReEntry);
        }

        protected override void SaveInternal()
        {
            tournamentSetting.SetEntry(bean.TournamentEntryType.ReEntry, EntryCount);
        }
    }
}
