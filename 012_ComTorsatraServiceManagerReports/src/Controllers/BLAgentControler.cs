/*
 * Controller for the "AgentExplorer" explorer, with its own links manager; the root caption is the
 * agent login, so the root object must be a BLAgentSummaryInfo or the cast throws.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    public class BLAgentControler : BLEntityControllerBase
    {
        public BLAgentControler() : base("AgentExplorer")
        {
            this.linksManager = new BLAgentControlerLinksManager(this);
        }


        #region REDESIGN PART

        protected override string GetRootCaption(BLBase rootObject)
        {
            return ((BLAgentSummaryInfo)rootObject).AgentLogin;
        }

        #endregion REDESIGN PART
    }
}
