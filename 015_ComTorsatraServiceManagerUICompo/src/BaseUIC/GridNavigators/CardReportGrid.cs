/*
 * Puts a card-style report view inside the shared ReportGrid base. The constructor gives the base
 * a new ReportCardView, and both view-model setup and XLS export go to that view.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    #region CardReportGrid

    public class CardReportGrid : ReportGrid
    {
        #region Public Methods and Operators

        public CardReportGrid(GridNavigatorViewOption gridDefaultViewOption)
            : base(gridDefaultViewOption, new ReportCardView())
        {
        }

        #endregion

        #region CardReportViewModel

        public void SetViewModel(Grid.CardReportViewModel viewModel)
        {
            ReportCardView.SetViewModel(viewModel);
        }

        #endregion

        #region ReportCardView

        /// <summary>
        /// Casts the base View back to the ReportCardView that the constructor created, so
        /// SetViewModel can reach its card-specific API.
        /// </summary>
        private ReportCardView ReportCardView => (ReportCardView)View;

        #endregion

        #region IExportToXlsReportView Members

        public void ExportToXls(string fileName)
        {
            // Exports the base View object, the same card view that SetViewModel configures, to
            // the given file.
            CustomExportHelper.ExportToXls(View, fileName);
        }

        #endregion
    }

    #endregion
}
