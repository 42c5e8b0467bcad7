/*
 * Deletes a selected tournament setting after the user confirms. It sends an asynchronous call
 * that marks the setting as deleted, wrapping the single selected Guid in a GUID array. Any logic
 * errors in the reply are shown to the user.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common
{
    internal abstract class DeleteTournamentSettingAction : SingleSelectionAction
    {
        protected override void Execute(BLBase selectedObject)
        {
            // Any answer other than Yes, including closing the dialog, returns before a server
            // call is made.
            if (MessageHelper.ShowQuestionMessage("Do you want to delete tournament setting?\nThis action can not be reversed!") != DialogResult.Yes)
            {
                return;
            }

            SimplifiedServiceCall.AsyncCall(MethodIdCM.MARK_TOURNAMENT_SETTINGS_DELETED,
                selectedObject.Server, 
                new object[] { TLConverter.PrepareGUIDArray(selectedObject.Guid) }, 
                selectedObject.GetType(), 
                OnCompleteCall);
        }

        /// <summary>
        /// Only logic errors are handled here. A successful reply has no further effect in this
        /// class.
        /// </summary>
        private static void OnCompleteCall(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.LogicErrors.Any()) GUIUtils.ShowLogicErrorMessages(eventArgs.LogicErrors);
        }
    }
}
