/*
 * Explorer controller for simulator strategies. It attaches its own links manager and captions
 * each root node with the strategy's own caption.
 */
using Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Controllers
{
    public class BLSimulatorStrategyController : BLEntityControllerBase
    {
        public BLSimulatorStrategyController()
            : base("SimulatorStrategyExplorer")
        {
            linksManager = new BLSimulatorStrategyControllerLinksManager(this);
        }

        protected override string GetRootCaption(BizLogic.BLBase rootObject)
        {
            // Root objects must be BLUniSimulatorStrategy; any other type throws
            // InvalidCastException.
            return ((BLUniSimulatorStrategy)rootObject).GetCaption();
        }
    }
}
