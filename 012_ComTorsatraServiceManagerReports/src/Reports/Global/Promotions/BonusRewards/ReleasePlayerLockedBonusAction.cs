/*
 * Same release behaviour, but checks the Player Explorer permission instead of Server Explorer.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
    internal class ReleasePlayerLockedBonusAction : ReleaseLockedBonusAction
    {
        protected override string Permission => "Release bonus (Player Explorer)";
    }
}
