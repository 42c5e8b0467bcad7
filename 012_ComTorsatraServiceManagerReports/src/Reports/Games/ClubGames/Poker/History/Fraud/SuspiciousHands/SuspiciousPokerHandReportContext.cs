/*
 * Chooses the view for the suspicious hands report. For the NORMAL view it builds a details view
 * model from a suspicions list and two grid view models, one for the common info report and one
 * for the gamer info report. It places that under the main grid view model and pairs the result
 * with a SuspiciousPokerHandView whose DataContext is that view model. Any other view id falls
 * back to the base context.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands.View.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands.View.Details.Suspicions;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands
{
    class SuspiciousPokerHandReportContext : BandedGridReportContext
    {
        protected override (ReportViewModel, UserControl) CreateReportViewModel(string viewId)
        {
            // The comparison with NORMAL is exact and case-sensitive.
            if (viewId != "NORMAL")
            {
                return base.CreateReportViewModel(viewId);
            }

            var suspicionsViewModel = new PlayerSuspicionsListViewModel(sessionEnvironment.FormatProvider);
            var suspiciousPokerHandDetailsViewModel = new SuspiciousPokerHandDetailsViewModel(suspicionsViewModel, 
                GetReportGridViewModel<SuspiciousPokerHandCommonInfoReport>(),
                GetReportGridViewModel<SuspiciousPokerHandGamerInfoReport>());
            suspiciousPokerHandDetailsViewModel.Init();
            var viewModel = new SuspiciousPokerHandViewModel(GetReportGridViewModel(), suspiciousPokerHandDetailsViewModel);
            var view = new SuspiciousPokerHandView {DataContext = viewModel};
            return (viewModel, view);
        }
    }
}
