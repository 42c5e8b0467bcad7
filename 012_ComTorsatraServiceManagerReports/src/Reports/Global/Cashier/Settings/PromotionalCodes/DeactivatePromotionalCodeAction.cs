/*
 * Deactivates one or more selected promotional codes in a single server call. CheckState enables
 * the action only while every selected code has the Active status from the session's constants.
 * Execute first asks for confirmation, then gathers all selected GUIDs and sends them with a false
 * activity flag, passing the first item's type along with the asynchronous call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes {
    class DeactivatePromotionalCodeAction : MultiSelectionReportAction {
        public override string GetCaption() {
            return "Deactivate promotional code";
        }
        protected override string Permission
        {
            get { return "Deactivate promotional code (Server Explorer)"; }
        }

        /// <summary>
        /// Relies on a non-empty selection and takes the server from its first object; every object
        /// must be a BLPromoCodeListItem or the loop cast fails.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects) {
            var server = selectedObjects.First().Server;
            var status = SessionDataCache.Instance[server].Constants.TransactionPromoCodeStatus;
            foreach (BLPromoCodeListItem selectedItem in selectedObjects) {
                // One code that isn't Active, for example an already deactivated one, disables the
                // action for the whole selection.
                if (!((BLBaseGUID)selectedItem.Status.Selected).Equals(status.Active)) {
                    return false;
                }
            }

            return true;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server) {
            // Answering No leaves every code unchanged and makes no server call.
            if (MessageHelper.ShowQuestionMessage(Properties.Resources.QUESTION_DEACTIVATE_PROMOTIONAL_CODE) ==
                DialogResult.No) {
                return;
            }

            var promotionalCodeListItems = Converters.ToGenericList<BLPromoCodeListItem>(selectedObjects);

            ICollection<BLBaseGUID> guids = new List<BLBaseGUID>();
            foreach (var listItem in promotionalCodeListItems) {
                guids.Add((BLBaseGUID)listItem.Guid);
            }

            var first = promotionalCodeListItems.GetFirstElement();
            // The false argument sets the listed codes' activity to off in one request rather than
            // one call per code.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PROMOTIONAL_CODE_ACTIVITY,
                server,
                new object[] { TLConverter.PrepareGUIDArray(guids), false },
                first.GetType());
        }
    }
}
