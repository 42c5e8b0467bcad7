/*
 * Approves or declines a batch of selected promotion usages, with the approval flag fixed by each
 * subclass through the constructor. CheckActionState allows the action only for P2P promo types.
 * CheckState also needs at least one usage that is waiting for approval. Execute asks for a memo,
 * then sends the GUIDs of those waiting usages in one asynchronous CHANGE_PROMOTION_USAGE_STATUS
 * call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages
{
    internal abstract class ApproveDeclinePromoUsageAction : MultiSelectionReportAction
    {
        private readonly bool approval;
        
        protected ApproveDeclinePromoUsageAction(bool approval)
        {
            this.approval = approval;
        }

        /// <summary>
        /// Promo type ids come from the session cache of the first selected object's server, so the
        /// list must not be empty and every item must be a BLPromoUsage, or First or Cast throws.
        /// One P2P usage among many is enough to defer to the base check. For example, two usages
        /// of other types give NotAllowed.
        /// </summary>
        protected override ActionState CheckActionState(IReadOnlyList<BLBase> selectedObjects)
        {
            var promoTypes = SessionDataCache.Instance[selectedObjects.First().Server].Constants.PromoTypes;
            var p2pPromoTypes = new[]
                                 {
                                     promoTypes.P2PEarnedCp, promoTypes.P2PAccumulativeDeposit, 
                                     promoTypes.P2PGiveABonus, promoTypes.P2PBonusForReferrer
                                 };
            if (selectedObjects.Cast<BLPromoUsage>().Any(promoUsage => p2pPromoTypes.Contains(promoUsage.PromoTypeId)))
                return base.CheckActionState(selectedObjects);
            return ActionState.NotAllowed;
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            return GetExecutable(selectedObjects).Any();
        }

        protected virtual IEnumerable<BLPromoUsage> GetExecutable(ICollection<BLBase> objects)
        {
            var statuses = SessionDataCache.Instance[objects.First().Server].Constants.PromoUsageStatuses;
            return objects.Cast<BLPromoUsage>().Where(promoUsage => statuses.NeedApproval.Equals(promoUsage.StatusId));
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var memoEdit = new MemoEditForm {Text = GetCaption()};
            var form = (memoEdit);
            form.ShowDialog();
            // Only Cancel stops the action here; any other dialog result goes on with the memo
            // text.
            if (form.DialogResult == DialogResult.Cancel)
                return;
            // Only usages that pass GetExecutable are sent; the rest of the selection is left out
            // of the call.
            var usagesGuids = GetExecutable(selectedObjects).Select(promoUsage => promoUsage.Guid.GetBase()).ToList();
            var args = new BLChangePromotionUsageStatusArgs(approval, memoEdit.MemoText, usagesGuids);
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CHANGE_PROMOTION_USAGE_STATUS, server, args.CreateTransport());
        }
    }
}
