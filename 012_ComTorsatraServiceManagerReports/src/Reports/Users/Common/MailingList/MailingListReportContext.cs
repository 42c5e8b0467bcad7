/*
 * Report context for a mailing list grid that turns a selection toggle on a row into a
 * single-record state change on the server. The handler is attached to each multi-object view
 * model when it is created and detached when that view model is cleared, so a cleared view model
 * no longer triggers server calls.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;

using System;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList {
    public class MailingListReportContext : ReportGridContext {
        /// <summary>
        /// Builds new action logic for each event and uses the changed object's own server. List
        /// must be a BLMailingListBase, or the cast throws.
        /// </summary>
        private void OnChangeSelection(object sender, ChangeSelectionArgs args) {
            var list = (BLMailingListBase) List;
            var obj = args.ChangedObject;
            var changeMailingListStateActionLogic = new ChangeMailingListStateActionLogic(list, this, obj.Server);

            changeMailingListStateActionLogic.Call(new BLBaseGUID(obj.Guid), args.NewValue);
        }

        protected override (ReportViewModel, UserControl) CreateReportViewModel(string viewId) {
            (ReportViewModel reportViewModel, UserControl reportView) = base.CreateReportViewModel(viewId);

            // Other view model types get no selection handler, so toggles in them send nothing to
            // the server.
            if (reportViewModel is MultiObjectsReportViewModel viewModel) {
                viewModel.ChangeSelection += OnChangeSelection;
            } 

            return (reportViewModel, reportView);
        }

        public override Boolean EnableIgnoreContext {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Detaches the handler before the base class clears the view model.
        /// </summary>
        protected override void ClearReportViewModel(ReportViewModel reportViewModel, UserControl reportView) {
            if (reportViewModel is MultiObjectsReportViewModel viewModel) {
                viewModel.ChangeSelection -= OnChangeSelection;
            }

            base.ClearReportViewModel(reportViewModel, reportView);
        }
    }
}
