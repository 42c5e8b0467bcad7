/*
 * Immutable message carrying a single checked state for instant prizes.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View
{
    public class InstantPrizesCheckedMessage
    {
        public InstantPrizesCheckedMessage(bool isChecked)
        {
            IsChecked = isChecked;
        }

        public bool IsChecked { get; }
    }
}
