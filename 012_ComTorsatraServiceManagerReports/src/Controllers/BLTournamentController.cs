/*
 * Tournament controller registered under the tournament explorer name, with its own links manager
 * set after base construction.
 */
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    class BLTournamentController : BLBaseTournamentController
    {
        public BLTournamentController()
            : base("TournamentExplorer")
        {
            linksManager = new BLTournamentControllerLinksManager(this);
        }
    }
}
