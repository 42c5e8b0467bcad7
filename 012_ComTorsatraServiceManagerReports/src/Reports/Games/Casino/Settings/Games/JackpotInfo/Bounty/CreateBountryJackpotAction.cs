/*
 * Tree action, guarded by the "Create bounty jackpot" permission, that starts creating a bounty
 * jackpot through BountyJackpotService, passing null to Create.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Bounty
{
    internal class CreateBountryJackpotAction : ServerTreeAction
    {
        protected override string Permission => "Create bounty jackpot";

        public override string GetCaption()
        {
            return "Create bounty jackpot";
        }

        protected override void Execute(IServer server)
        {
            new BountyJackpotService(server).Create(null);
        }
    }
}
