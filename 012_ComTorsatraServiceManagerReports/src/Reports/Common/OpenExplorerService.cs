/*
 * Opens explorer views for a tournament or a gamer.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common;

internal class OpenExplorerService(IServer server)
{
    public void ExploreTournament(BLBaseGUID tournamentId, ServerConstants.TourneyTypes tournamentType)
    {
        // The tournament id is paired with this service's server before the link is built.
        var link = LinksManagerHelper.GetTournamentExplorerLink(new BLGUID(tournamentId, server), tournamentType);
        OpenExplorerAction.Open(link);
    }

    /// <summary>
    /// This method is static because it needs no server; the link is built from the gamer alone.
    /// </summary>
    public static void ExploreGamer(BLGamer gamer)
    {
        OpenExplorerAction.Open(new GamerExplorerLink(gamer));
    }
}
