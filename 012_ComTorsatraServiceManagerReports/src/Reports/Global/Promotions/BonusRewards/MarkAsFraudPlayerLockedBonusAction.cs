/*
 * Same fraud marking, but checks the Player Explorer permission instead of Server Explorer.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
    internal class MarkAsFraudPlayerLockedBonusAction : MarkAsFraudLockedBonusAction
    {
        protected override string Permission => "Mark bonus as fraud (Player Explorer)";
    }
}
