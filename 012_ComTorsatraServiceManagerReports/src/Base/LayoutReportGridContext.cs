/*
 * Report context that always shows one layout view. The constructor fixes the current view id, and
 * CreateReportViewModel pairs a LayoutReportViewModel with a grid wrapper built from the list's
 * object type, its target servers and the shared services. Opening cards is disabled.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    public class LayoutReportGridContext : ReportContext
    {
        private const string LAYOUT = "LAYOUT";
        public LayoutReportGridContext()
        {
            currentViewId = LAYOUT;
        }

        public override bool IsOpenCardAllowed => false;

        /// <summary>
        /// The viewId argument is not used; every request gets the layout model and grid.
        /// </summary>
        protected override (ReportViewModel, UserControl) CreateReportViewModel(string viewId)
        {
            var model = new LayoutReportData(List.TypeObject, List.GetTargetServers(), navigationService, sessionEnvironment);
            var grid = new LayoutReportGrid(ViewOption);
            return (new LayoutReportViewModel(model, grid), new ReportGridWrapperView(grid));
        }
    }
}
