/*
 * A message that announces the re-entry option was checked or unchecked, tagged with the ReEntry
 * option type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries
{
    internal class ReEntryCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public ReEntryCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.ReEntry, optionChecked)
        {
        }
    }
}
