/*
 * Asks for confirmation and then deletes the selected external game on its server through
 * RemoteGamesRepository; the action is hidden for every other game type.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList
{
    internal class DeleteExternalGameAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Delete external game";
        }

        protected override string Permission => "Delete external game";

        protected override ActionState CheckActionState(BLBase selectedObject)
        {
            var reportObject = (RemoteGamesReport)selectedObject;
            if (reportObject.RemoteGameType != RemoteGameType.External)
            {
                return ActionState.Invisible;
            }
            return ActionState.Enable;
        }

        /// <summary>
        /// An async void method gives the caller no task to observe, so failures from the
        /// repository call have to be handled inside; the try block below routes them to
        /// MessageHelper.ProcessError.
        /// </summary>
        protected override async void Execute(BLBase selectedObject)
        {
            // MessageDialog returns the caption of the clicked button, so Cancel, or any result
            // other than the "Delete" caption, ends here without deleting.
            if (MessageDialog.Show("Delete the selected game?", "Delete game", MessageBoxIcon.Question, true,
                    new[] { "Delete", Resources.CANCEL }, "Delete", true) != "Delete")
            {
                return;
            }
            var game = (RemoteGamesReport)selectedObject;
            var repository = new RemoteGamesRepository(game.Server);
            try
            {
                await repository.DeleteExternalGame(game.Guid);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }
    }
}
