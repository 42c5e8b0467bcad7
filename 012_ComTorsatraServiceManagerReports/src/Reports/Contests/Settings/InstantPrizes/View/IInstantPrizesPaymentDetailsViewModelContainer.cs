/*
 * Contract for an owner that exposes its instant prizes payment details view model read-only.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View
{
    internal interface IInstantPrizesPaymentDetailsViewModelContainer
    {
        InstantPrizesPaymentDetailsViewModel InstantPrizesPaymentDetailsViewModel { get; }
    }
}
