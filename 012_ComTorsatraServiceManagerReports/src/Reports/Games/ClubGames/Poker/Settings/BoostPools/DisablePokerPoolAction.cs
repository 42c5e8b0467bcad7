/*
 * Disable action for boost pools. Its behaviour comes from BaseEnableDisablePokerAction with the
 * flags false and true, and this class adds its caption and permission name.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;

internal class DisablePokerPoolAction : BaseEnableDisablePokerAction
{
    public DisablePokerPoolAction()
        : base(false, true)
    {
    }

    public override string GetCaption()
    {
        return "Disable boost pool";
    }

    protected override string Permission => "Disable boost pool";
}
