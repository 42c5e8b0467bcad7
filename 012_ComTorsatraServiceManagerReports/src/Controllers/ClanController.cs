/*
 * Explorer controller for clans under the club explorer name. It captions each root node with the
 * clan's name.
 */
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    public class ClanController : BLEntityControllerBase
    {
        public ClanController()
            : base("ClubExplorer")
        {
            linksManager = new ClanControllerLinksManager(this);
        }

        protected override string GetRootCaption(BizLogic.BLBase rootObject)
        {
            // Root objects must be ClanInfoReport; any other type throws InvalidCastException.
            return ((Reports.Global.Clans.Common.ClanInfoReport)rootObject).ClanName;
        }
    }
}
