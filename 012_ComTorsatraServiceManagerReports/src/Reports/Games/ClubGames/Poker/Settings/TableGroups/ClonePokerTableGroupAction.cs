/*
 * Single-selection action that clones the selected poker table group by passing its server and
 * Guid to PokerTableGroupActionLogic.Clone, under the "Clone poker table group" permission name.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    internal class ClonePokerTableGroupAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Clone table";
        }

        protected override string Permission => "Clone poker table group";

        protected override void Execute(BLBase selectedObject)
        {
            new PokerTableGroupActionLogic(selectedObject.Server).Clone(selectedObject.Guid);
        }
    }
}
