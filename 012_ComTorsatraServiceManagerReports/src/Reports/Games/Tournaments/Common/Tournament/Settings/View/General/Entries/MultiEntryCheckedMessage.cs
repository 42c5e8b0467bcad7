/*
 * A message that announces the multi-entry option was checked or unchecked, tagged with the
 * MultiEntry option type.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Entries
{
    internal class MultiEntryCheckedMessage : BaseTournamentSettingOptionCheckedMessage
    {
        public MultiEntryCheckedMessage(bool optionChecked) : base(TounamentSettingOptionType.MultiEntry, optionChecked)
        {
        }
    }
}
