/*
 * Shows a confirmation dialog after loading tournament counts. Show registers OnLoad as the
 * service callback before starting the load, so the result reaches this class. Once the load
 * succeeds, MainManager.Invoke sets the view message from the counts and the WindFall flag, then
 * shows the dialog. A positive answer runs the subclass Save. A failed load shows nothing.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    abstract class BasePauseAllTournamentsPresenter
    {
        private readonly IPauseAllTournamentsView view;
        private readonly BasePauseAllTournamentsService basePauseAllTournamentsService;

        protected BasePauseAllTournamentsPresenter(BasePauseAllTournamentsService basePauseAllTournamentsService, IPauseAllTournamentsView view)
        {
            this.view = view;
            this.basePauseAllTournamentsService = basePauseAllTournamentsService;
        }

        public void Show()
        {
            basePauseAllTournamentsService.OnLoad = OnLoad;
            basePauseAllTournamentsService.Load();
        }

        private void OnLoad(bool isLoaded, BLTourneyCounts tourneyCounts)
        {
            if (isLoaded)
            {
                MainManager.Invoke(() =>
                {
                    view.SetMessage(tourneyCounts, basePauseAllTournamentsService.WindFallEnabled);
                    if (view.ShowDialog())
                        Save();
                });
            }
        }

        protected abstract void Save();
    }
}
