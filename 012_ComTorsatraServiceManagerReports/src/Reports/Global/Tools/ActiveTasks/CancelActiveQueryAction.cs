/*
 * Adds an action on a single selected BLActiveQuery that asks for confirmation and then sends an
 * asynchronous cancel request to the server that holds that task.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ActiveTasks
{
    class CancelActiveQueryAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Cancel task";
        }

        protected override string Permission => "Cancel active task";

        /// <summary>
        /// Enables the action only for tasks not yet marked as cancelled; the cast expects the
        /// selection to be a BLActiveQuery.
        /// </summary>
        protected override bool CheckState(Com.Torsatra.ServiceManager.BizLogic.BLBase selectedObject)
        {
            return !((BLActiveQuery) selectedObject).Canceled;
        }

        protected override void Execute(Com.Torsatra.ServiceManager.BizLogic.BLBase selectedObject)
        {
            // Only a No answer stops the action; any other result goes on to cancel.
            if (MessageHelper.ShowQuestionMessage(Resources.CANCEL_SELECTED_TASK) == DialogResult.No)
            {
                return;
            }

            var activeQuery = (BLActiveQuery)selectedObject;
            var args = new BLActiveQueryArgs(activeQuery.QueryId, activeQuery.ServiceId, activeQuery.FromOriginator);
            // The call is asynchronous, so Execute returns before the server answers; the request
            // goes to the task's own server.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.CANCEL_ACTIVE_QUERY, activeQuery.Server, new object[] { args.CreateTransport() }, typeof(BLActiveQuery));
        }
    }
}
