namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details
{
    /// <summary>
    /// A payout details table of a promotion: random, ticket or game bonuses.
    /// </summary>
    internal interface IPromotionDetailsTable
    {
    }
}
