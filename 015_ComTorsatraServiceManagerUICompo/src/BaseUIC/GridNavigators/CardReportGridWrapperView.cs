/*
 * Adapts a CardReportGrid to the report-view interfaces. The base wrapper handles printing and
 * layout storage, and this subclass adds XLS export by keeping its own typed reference to the same
 * grid and forwarding to it.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators
{
    public class CardReportGridWrapperView : ReportGridWrapperView, IExportToXlsReportView
    {

        #region Public Methods and Operators

        public CardReportGridWrapperView(CardReportGrid cardReportGrid)
            : base(cardReportGrid)
        {
            this.cardReportGrid = cardReportGrid;
        }

        #endregion

        #region Fields

        readonly CardReportGrid cardReportGrid;

        #endregion

        public void ExportToXls(string fileName)
        {
            cardReportGrid.ExportToXls(fileName);
        }

    }
}
