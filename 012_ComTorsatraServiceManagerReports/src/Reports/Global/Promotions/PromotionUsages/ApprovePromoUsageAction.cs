/*
 * Is the approve variant of the shared action: it passes true as the approval flag and keeps only
 * usages whose player passes UserHelper.IsPlayerEnabled. This changes both whether the action is
 * enabled and which GUIDs Execute sends.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    internal class ApprovePromoUsageAction : ApproveDeclinePromoUsageAction
    {
        public ApprovePromoUsageAction() : base(true)
        {
        }

        public override string GetCaption()
        {
            return "Approve usage";
        }

        protected override string Permission => "Approve promotion usage (Server Explorer)";

        protected override IEnumerable<BLPromoUsage> GetExecutable(ICollection<BLBase> objects)
        {
            return base.GetExecutable(objects).Where(promoUsage => UserHelper.IsPlayerEnabled(promoUsage.Player));
        }
    }
}
