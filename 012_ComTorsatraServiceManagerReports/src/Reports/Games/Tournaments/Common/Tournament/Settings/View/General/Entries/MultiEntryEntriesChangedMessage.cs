/*
 * Extends the multi-entry checked message with the current entry count, so one message carries
 * both the option state and the count.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries
{
    internal class MultiEntryEntriesChangedMessage : MultiEntryCheckedMessage
    {
        public MultiEntryEntriesChangedMessage(int entryCount, bool optionChecked) : base(optionChecked)
        {
            EntryCount = entryCount;
        }

        public int EntryCount { get; }
    }
}
