/*
 * Enable action for boost pools, using BaseEnableDisablePokerAction with both flags true, plus its
 * caption and permission name.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;

internal class EnablePokerPoolAction : BaseEnableDisablePokerAction
{
    public EnablePokerPoolAction()
        : base(true, true)
    {
    }

    public override string GetCaption()
    {
        return "Enable boost pool";
    }

    protected override string Permission => "Enable boost pool";
}
