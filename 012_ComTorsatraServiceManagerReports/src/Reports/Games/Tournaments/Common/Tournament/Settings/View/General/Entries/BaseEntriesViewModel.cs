/*
 * Shared base for the multi-entry and re-entry options. It holds the entry count, validates it
 * against a minimum of 2 and a maximum set by the subclass, and restores single entry on reset.
 * The constructor accepts only those two option types and sets IsMultiEntry from the type. Each
 * instance listens for ShootoutCheckedMessage through the base handler. Changes to EntryCount call
 * the OnEntryCount hook, which subclasses can override to publish messages.
 */
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries
{
    internal abstract class BaseEntriesViewModel : BaseTournamentSettingOptionViewModel
    {
        private const int MIN_ENTRY_COUNT = 2;
        private int entryCount;
        private bool isMultiEntry;

        protected BaseEntriesViewModel(IMessenger messenger, TounamentSettingOptionType optionType) : base(optionType)
        {
            switch (optionType)
            {
                case TounamentSettingOptionType.MultiEntry:
                    IsMultiEntry = true;
                    break;
                case TounamentSettingOptionType.ReEntry:
                    IsMultiEntry = false;
                    break;
                default:
                    // Any other option type throws TorsatraException, so a subclass must pass
                    // MultiEntry or ReEntry.
                    throw new TorsatraException("Unsupported option type: " + optionType);
            }

            messenger.Register<ShootoutCheckedMessage>(this, OnOptionCheckedMessage);
        }

        public bool IsMultiEntry
        {
            get { return isMultiEntry; }
            set { SetPropertyValue(ref this.isMultiEntry, value); }
        }

        public int EntryCount
        {
            get { return entryCount; }
            set
            {
                // OnEntryCount runs only when SetPropertyValue returns true.
                if (SetPropertyValue(ref entryCount, value))
                {
                    OnEntryCount();
                }
            }
        }

        protected virtual void OnEntryCount()
        {
        }

        /// <summary>
        /// Each subclass sets this in Load: 10 for multi-entry and 99 for re-entry. Until then it
        /// is 0, so every count fails validation.
        /// </summary>
        protected int EntryCountMax { private get; set; }

        protected override WebDocPage DocPage => WebDocPages.DOCS_URL_TOURNEY_MULTIENTRY_START;

        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);

            Show(bean.MultyEntryTournamentsFeatureEnabled);
        }

        protected override void InitCheckedOption(BLBaseTournamentSetting tournamentSetting)
        {
            EntryCount = tournamentSetting.EntryCount;
        }

        protected override void Reset()
        {
            tournamentSetting.SetSingleEntry();
        }

        protected override IEnumerable<ValidationError> ValidatePropertyCheckedOption(string property)
        {
            if (property == nameof(EntryCount))
            {
                // Example with a maximum of 10: 2 and 10 pass, while 1 and 11 fail. When the
                // maximum equals 2, the message asks for exactly 2.
                if (EntryCount < MIN_ENTRY_COUNT || EntryCount > EntryCountMax)
                {
                    yield return new ValidationError(MIN_ENTRY_COUNT == EntryCountMax
                        ? $"Entries must be equal {MIN_ENTRY_COUNT}"
                        : $"Entries must be between {MIN_ENTRY_COUNT} and {EntryCountMax}");
                }
            }
        }
    }
}
