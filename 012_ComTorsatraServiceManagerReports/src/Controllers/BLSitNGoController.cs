/*
 * Tournament controller registered under the SitNGo explorer name, with its own links manager set
 * after base construction.
 */
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    class BLSitNGoController : BLBaseTournamentController
    {
        public BLSitNGoController()
            : base("SitNGoExplorer")
        {
            linksManager = new BLSitNGoControllerLinksManager(this);
        }
    }
}
