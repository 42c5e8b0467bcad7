/*
 * Immutable message carrying one flag, read by
 * BaseTournamentSettingOptionViewModel.OnOptionEnabledMessage to allow or block an option.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    public class OptionEnabledMessage
    {
        public OptionEnabledMessage(bool isOptionEnabled)
        {
            IsOptionEnabled = isOptionEnabled;
        }

        public bool IsOptionEnabled { get; }
    }
}
