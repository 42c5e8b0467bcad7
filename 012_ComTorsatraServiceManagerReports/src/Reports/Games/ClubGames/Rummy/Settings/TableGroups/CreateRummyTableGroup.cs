/*
 * Server-tree action guarded by the "Create Rummy table group" permission. It starts
 * RummyTableGroupActionLogic with only the server and no existing group, unlike the edit/view
 * action, which also passes one.
 */
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    internal class CreateRummyTableGroup : Com.Torsatra.ServiceManager.ReportsBase.ServerTreeAction
    {
        public override string GetCaption()
        {
            return ("Create rummy table group");
        }
        protected override string Permission
        {
            get
            {
                return "Create Rummy table group";
            }
        }
        protected override void Execute(Com.Torsatra.ServiceManager.BizLogic.IServer server)
        {
            new RummyTableGroupActionLogic(server).Call();
        }
    }
}
