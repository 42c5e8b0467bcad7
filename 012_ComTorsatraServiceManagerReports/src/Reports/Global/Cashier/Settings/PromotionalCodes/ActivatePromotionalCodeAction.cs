/*
 * A multi-selection action that activates the chosen promotional codes on the server. CheckState
 * allows it only when every selected code has the inactive status taken from the session's cached
 * server constants. Execute asks the user to confirm, collects the codes' GUIDs and sends one
 * asynchronous activity call with the flag set to true, passing the first item's type along.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes
{
    class ActivatePromotionalCodeAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Activate promotional code";
        }

        protected override string Permission
        {
            get
            {
                return "Activate promotional code (Server Explorer)";
            }
        }

        /// <summary>
        /// Each pass combines into check, so the result is true only when every selected item
        /// is inactive.
        /// </summary>
        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The status constants are read only from the first item's server, and First throws on
            // an empty selection.
            var server = selectedObjects.First().Server;
            var constants = SessionDataCache.Instance[server].Constants;
            ServerConstants.BLTransactionPromoCodeStatus status = constants.TransactionPromoCodeStatus;
            var check = true;

            // The foreach casts each element to BLPromoCodeListItem, so any other BLBase in the
            // selection throws an InvalidCastException here.
            foreach (BLPromoCodeListItem item in selectedObjects)
            {
                check = check && item.Status.Selected.Equals(status.Inactive);
            }

            return check;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Answering No returns before any list is built or server call is made.
            if (MessageHelper.ShowQuestionMessage(Resources.QUESTION_ACTIVATE_PROMOTIONAL_CODE)
              == DialogResult.No)
            {
                return;
            }

            var items = Converters.ToGenericList<BLPromoCodeListItem>(selectedObjects);
            IList<Torsatra.ServiceManager.BizLogic.BLBaseGUID> guids = new List<Torsatra.ServiceManager.BizLogic.BLBaseGUID>();
            foreach (var item in items)
            {
                guids.Add(item.Guid);
            }
            var firstItem = CollectionUtils.GetFirstElement(items);
            // All selected codes go in a single call as one GUID array. The trailing true is the
            // activity value, and the first item's type is the last argument.
            SimplifiedServiceCall.AsyncCall(
                    Torsatra.ServiceManager.CommManagers.MethodIdCM.SET_PROMOTIONAL_CODE_ACTIVITY,
                    server,
                    new object[] {
                          TLConverter.PrepareGUIDArray(guids)
                        , true
                    },
                    firstItem.GetType());
        }
    }
}
