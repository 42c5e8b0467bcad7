/*
 * Builds a report grid around a new ReportLayoutView and forwards a LayoutReportViewModel to that
 * view.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid {
    public class LayoutReportGrid : ReportGrid {
        public LayoutReportGrid(GridNavigatorViewOption gridViewOption) : base(gridViewOption, new ReportLayoutView()) {
        }

        public void SetViewModel(LayoutReportViewModel viewModel) {
            ReportCardView.SetViewModel(viewModel);
        }

        /// <summary>
        /// The cast assumes View still returns the ReportLayoutView passed to the base constructor.
        /// </summary>
        ReportLayoutView ReportCardView => (ReportLayoutView)View;
    }
}
