/*
 * Base control for master-detail report views; both printing and Excel export go to the grid view
 * that a derived class supplies.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base.MasterDetail
{
    public class MasterDetailReportView : UserControl, IExportToXlsReportView, IPrintableReportView
    {
        protected MasterDetailReportView() { }

        public void Print()
        {
            GetReportGridView().Print();
        }

        public void ExportToXls(string fileName)
        {
            GetReportGridView().ExportToXls(fileName);
        }

        /// <summary>
        /// Derived classes override this, because the base returns null.
        /// </summary>
        protected virtual ReportGridView GetReportGridView()
        {
            return null;
        }
    }
}
