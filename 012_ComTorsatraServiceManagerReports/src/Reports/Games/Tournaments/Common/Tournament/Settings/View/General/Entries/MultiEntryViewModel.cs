/*
 * The multi-entry option allows entry counts from 2 to 10, defaults to 2, and saves as the
 * MultiEntry entry type. It listens for re-entry and boost checked messages through the base
 * handler. Whenever the option toggles or the count changes, it publishes the current count and
 * checked state.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common.View.General.Boost;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries
{
    internal class MultiEntryViewModel : BaseEntriesViewModel
    {
        private readonly IMessenger messenger;

        public MultiEntryViewModel(IMessenger messenger) : base(messenger, TounamentSettingOptionType.MultiEntry)
        {
            this.messenger = messenger;

            messenger.Register<ReEntryCheckedMessage>(this, OnOptionCheckedMessage);
            messenger.Register<BoostCheckedMessage>(this, OnOptionCheckedMessage);
        }

        private void SendMultiEntryEntriesChangedMessage()
        {
            messenger.Send(new MultiEntryEntriesChangedMessage(EntryCount, OptionChecked));
        }

        /// <summary>
        /// Sends the checked message first and then the count message, so listeners receive the new
        /// state before the count.
        /// </summary>
        protected override void OnCheckOption(bool optionChecked)
        {
            messenger.Send(new MultiEntryCheckedMessage(optionChecked));
            SendMultiEntryEntriesChangedMessage();
        }

        protected override void OnEntryCount()
        {
            SendMultiEntryEntriesChangedMessage();
        }

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);

            EntryCountMax = 10;
        }

        public override void SetDefault()
        {
            OptionChecked = false;
            EntryCount = 2;
        }

        protected override bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting)
        {
            // Checked only when the stored entry type equals MultiEntry, so a re-entry setting
            // leaves this option unchecked.
            return tournamentSetting.EntryType.Equals(bean.TournamentEntryType.MultiEntry);
        }

        protected override void SaveInternal()
        {
            tournamentSetting.SetEntry(bean.TournamentEntryType.MultiEntry, EntryCount);
        }
    }
}
