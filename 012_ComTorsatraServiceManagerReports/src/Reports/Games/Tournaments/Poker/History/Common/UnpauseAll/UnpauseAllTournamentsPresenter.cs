/*
 * Specialises the shared pause-all presenter for unpausing. The base receives the service and
 * view, and Save calls the service's parameterless Save, because unpausing carries no player
 * message.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.UnpauseAll
{
    internal class UnpauseAllTournamentsPresenter : BasePauseAllTournamentsPresenter
    {
        private readonly UnpauseAllTournamentsService unpauseAllTournamentsService;

        public UnpauseAllTournamentsPresenter(
            UnpauseAllTournamentsService unpauseAllTournamentsService,
            UnpauseAllTournamentsView view) : base(unpauseAllTournamentsService, view)
        {
            this.unpauseAllTournamentsService = unpauseAllTournamentsService;
        }

        protected override void Save()
        {
            unpauseAllTournamentsService.Save();
        }
    }
}
