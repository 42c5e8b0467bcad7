/*
 * A server tree action whose caption and permission use the same text. Running it hands the
 * selected server to BadBeatJackpotActionLogic.CreateJackpot, which does the work.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    class CreateBadBeatJackpotAction :  ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create bad beat jackpot";
        }

        protected override string Permission => "Create bad beat jackpot";

        protected override void Execute(IServer server)
        {
            BadBeatJackpotActionLogic.CreateJackpot(server);
        }

    }
}
