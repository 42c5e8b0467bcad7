/*
 * Server-tree action that calls PokerTableGroupActionLogic.Create(false) for the given server. It
 * is the non-boost counterpart of the boost pool creation action.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class CreatePokerTableGroupAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create poker table";
        }

        protected override string Permission => "Create poker table";

        protected override void Execute(IServer server)
        {
            new PokerTableGroupActionLogic(server).Create(false);
        }
    }
}
