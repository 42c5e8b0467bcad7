/*
 * Report context that offers the same list in two interchangeable presentations, a grid and a card
 * view, chosen through two toolbar toggles. The string ids "NORMAL" and "CARD" connect the tool
 * item keys, the initial choice in Init, the cases in CreateReportViewModel and the ids the click
 * handlers pass to ChangeView. Each view is built as a view model paired with a control, linked
 * either through DataContext or through a shared card grid.
 */
using System.Windows.Controls;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.TooItems;

namespace Com.Torsatra.ServiceManager.Reports.Base {
    public class ReportGridContext : ReportContext {
        /// <summary>
        /// The tool items are keyed by the same ids that CreateReportViewModel accepts.
        /// </summary>
        public ReportGridContext() {
            OptionCheckToolItemViewModel normalViewItem = new OptionCheckToolItemViewModel(OnNormalViewClick) { IconType = ReportIcon.ViewMode_Normal, Tooltip = "Grid view" };
            OptionCheckToolItemViewModel cardViewItem = new OptionCheckToolItemViewModel(OnCardViewClick) { IconType = ReportIcon.ViewMode_Card, Tooltip = "Card view" };
            toolItems.Add("NORMAL", normalViewItem);
            toolItems.Add("CARD", cardViewItem);
        }

        public override void Init(BLViewListBase list) {
            // Assigned before base.Init runs, so the list's stored card preference is already in
            // place during base initialization.
            currentViewId = list.IsShowAsCard ? "CARD" : "NORMAL";
            base.Init(list);
        }

        protected override (ReportViewModel, UserControl) CreateReportViewModel(string viewId) {
            // Any id other than the two registered ones throws TorsatraException.
            switch (viewId) {
                case "NORMAL":
                    return GetReportGridViewTuple();
                case "CARD":
                    (CardReportViewModel, CardReportGridWrapperView) tuple = GetCardGridViewTuple();
                    // Repackaged as the base-typed pair that the override must return.
                    return (tuple.Item1, tuple.Item2);
                default:
                    throw new TorsatraException("Unsupported viewId: " + viewId);
            }
        }

        private (ReportGridViewModel, ReportGridView) GetReportGridViewTuple() {
            ReportGridViewModel listViewModel = GetReportGridViewModel();
            ReportGridView mainView = new ReportGridView() { DataContext = listViewModel };
            return (listViewModel, mainView);
        }

        /// <summary>
        /// Grid data is wrapped in BaseReportData, while the card view uses ReportData.
        /// </summary>
        private ReportGridViewModel GetReportGridViewModel(System.Type type, bool isSimple, bool isBanded) {
            return new ReportGridViewModel(new BaseReportData(type, List.GetTargetServers(), navigationService, sessionEnvironment), isSimple, isBanded);
        }

        /// <summary>
        /// Builds a simple, non-banded grid for type T instead of the list's own type.
        /// </summary>
        protected ReportGridViewModel GetReportGridViewModel<T>() where T : BLBase {
            return GetReportGridViewModel(typeof(T), true, false);
        }

        protected ReportGridViewModel GetReportGridViewModel() {
            return GetReportGridViewModel(List.TypeObject, false, IsBanded);
        }

        /// <summary>
        /// Derived contexts override this to make the default grid banded.
        /// </summary>
        protected virtual bool IsBanded => false;

        private (CardReportViewModel, CardReportGridWrapperView) GetCardGridViewTuple() {
            CardReportGrid cardViewGrid = new CardReportGrid(ViewOption);
            // The grid is configured before being shared by the view model and the wrapper view.
            cardViewGrid.SetFilterControlEditorAdapter(new FilterControlEditorAdapter());
            return (new CardReportViewModel(new ReportData(List.TypeObject, List.GetTargetServers(), navigationService, sessionEnvironment), cardViewGrid), new CardReportGridWrapperView(cardViewGrid));
        }

        private void OnNormalViewClick(ToolClickArgs args) {
            ChangeView("NORMAL");
        }

        private void OnCardViewClick(ToolClickArgs args) {
            ChangeView("CARD");
        }
    }
}
