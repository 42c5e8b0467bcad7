/*
 * Same cancel behaviour, but checks the Player Explorer permission instead of Server Explorer.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
    internal class CancelPlayerLockedBonusAction : CancelLockedBonusAction
    {
        protected override string Permission => "Cancel bonus (Player Explorer)";
    }
}
