/*
 * Presenter for a table search that allows several picks: it hooks up the view's Select and
 * IsSelected callbacks and subscribes to the service's results. Each Find runs the base step, then
 * asks the service for tables matching the view's mask. Selecting tables sets the state to
 * Selected, stores the list and shows it in the view.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage
{
    internal class FindTablesPresenter : FindObjectPresenter<BLFoundTournamentTable>
    {
        public FindTablesPresenter(IFindTablesView view, IFindSingleObjectService<BLFoundTournamentTable> service) 
            : base(view, service)
        {
            view.Select = Select;
            // True only for a non-null, non-empty selection; an empty list counts as nothing
            // selected.
            view.IsSelected = () => SelectedTables != null && SelectedTables.Any();
            service.OnFound += OnFound;
        }

        public IReadOnlyList<BLFoundTournamentTable> SelectedTables { get; private set; }

        private IFindTablesView View
        {
            get { return (IFindTablesView) view; }
        }
        private IFindSingleObjectService<BLFoundTournamentTable> Service
        {
            get { return (IFindSingleObjectService<BLFoundTournamentTable>) service; }
        }

        private void Select(IReadOnlyList<BLFoundTournamentTable> selectedTables)
        {
            State = States.Selected;

            SelectedTables = selectedTables;
            View.Selected = selectedTables;
        }

        protected override void Find()
        {
            base.Find();
            // The returned task is not awaited here; results come back through the OnFound event
            // subscribed in the constructor.
            Service.Find(view.Mask);
        }
    }
}
