/*
 * Server-tree action that creates a poker boost pool by calling
 * PokerTableGroupActionLogic.Create(true). It differs from the plain table-creation action only in
 * that flag, its caption and its permission name.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class CreatePokerBoostPoolAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create poker boost pool";
        }

        protected override string Permission => "Create poker boost pool";

        protected override void Execute(IServer server)
        {
            new PokerTableGroupActionLogic(server).Create(true);
        }
    }
}
