/*
 * Explorer controller for webmasters. It attaches its links manager and captions each root node
 * with the account followed by the full name.
 */
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    public class BLWebMastersController : BLEntityControllerBase
    {
        public BLWebMastersController()
            : base("WebmasterExplorer")
        {
            linksManager = new BLWebMastersControllerLinksManager(this);
        }
        protected override string GetRootCaption(BizLogic.BLBase rootObject)
        {
            var wManager = (Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo.BLWebmasterSummaryInfo)rootObject;
            // For example, account "acc1" with full name "Full Name" gives "acc1 (Full Name)".
            return $"{wManager.Account} ({wManager.FullName})";
        }
    }
}
