/*
 * Clone action for a selected boost pool. It declares its permission name and passes the selected
 * object's guid to PokerTableGroupActionLogic.Clone on that object's server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;

internal class ClonePokerBoostPoolAction : SingleSelectionAction
{
    public override string GetCaption()
    {
        return "Clone boost pool";
    }

    protected override string Permission => "Clone poker boost pool";

    protected override void Execute(BLBase selectedObject)
    {
        var actionLogic = new PokerTableGroupActionLogic(selectedObject.Server);
        actionLogic.Clone(selectedObject.Guid);
    }
}
