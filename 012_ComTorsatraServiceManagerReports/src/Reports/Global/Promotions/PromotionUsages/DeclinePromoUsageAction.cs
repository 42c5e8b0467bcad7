namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    /// <summary>
    /// Decline variant: passes false as the approval flag.
    /// </summary>
    internal class DeclinePromoUsageAction : ApproveDeclinePromoUsageAction
    {
        public DeclinePromoUsageAction() : base(false)
        {
        }

        public override string GetCaption()
        {
            return "Decline usage";
        }

        protected override string Permission => "Decline promotion usage (Server Explorer)";
    }

    /// <summary>
    /// Same declining behaviour as DeclinePromoUsageAction, but gated by the Player Explorer
    /// permission.
    /// </summary>
    internal class DeclinePlayerPromoUsageAction : DeclinePromoUsageAction
    {
        protected override string Permission => "Decline promotion usage (Player Explorer)";
    }
}
